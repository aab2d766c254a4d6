using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Holds the stable, derived inputs for one visible Mother Brain rainbow beam.
/// </summary>
public readonly partial record struct MotherBrainRainbowBeamRenderSnapshot(
    RgbColor Color,
    MotherBrainRainbowBeamGeometry Cone
);

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

/// <summary>
/// Native Morph Ball Eye beam constants.
/// </summary>
[StateGraph]
[StateGraphCatalog(nameof(MorphBallEyeBeamDefinitions.CycleColors))]
internal static partial class MorphBallEyeBeamDefinitions
{
    /// <summary>
    /// The original creation colour and first colour during the close phase.
    /// </summary>
    internal static RgbColor InitialColor { get; } = new FadeLevelColour(16, 16, 0).ToColour();
    /// <summary>
    /// The native 32-frame colour-fade loop.
    /// </summary>
    internal static IReadOnlyList<RgbColor> CycleColors { get; } =
    [
        new FadeLevelColour(16, 16, 0).ToColour(),
        new FadeLevelColour(15, 15, 0).ToColour(),
        new FadeLevelColour(14, 14, 0).ToColour(),
        new FadeLevelColour(13, 13, 0).ToColour(),
        new FadeLevelColour(12, 12, 0).ToColour(),
        new FadeLevelColour(11, 11, 0).ToColour(),
        new FadeLevelColour(10, 10, 0).ToColour(),
        new FadeLevelColour(9, 9, 0).ToColour(),
        new FadeLevelColour(8, 8, 0).ToColour(),
        new FadeLevelColour(9, 9, 0).ToColour(),
        new FadeLevelColour(10, 10, 0).ToColour(),
        new FadeLevelColour(11, 11, 0).ToColour(),
        new FadeLevelColour(12, 12, 0).ToColour(),
        new FadeLevelColour(13, 13, 0).ToColour(),
        new FadeLevelColour(14, 14, 0).ToColour(),
        new FadeLevelColour(15, 15, 0).ToColour()
    ];

    /// <summary>
    /// Native width growth per fresh beam.
    /// </summary>
    internal static RotationAngle WidthGrowthStep { get; } = RotationAngle.FromStepFraction(1, 4);

    /// <summary>
    /// The original full beam half-width.
    /// </summary>
    internal static RotationAngle FullHalfWidth { get; } = RotationAngle.FromSteps(4);
}

using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Names one half of one pose's animation frame; value equality lets it serve as a dictionary key.
/// </summary>
public readonly partial record struct SamusBodyHalfFrame(
    SamusPoseId Pose,
    SamusBodyHalf Half,
    int AnimationFrame);

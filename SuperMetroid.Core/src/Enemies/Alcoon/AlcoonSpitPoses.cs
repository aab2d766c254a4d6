using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Alcoon;

/// <summary>
///   One facing's set of mouth poses, keyed by the attack phase they show: the
///   closed pose it rests in and returns to, the opening pose, the throat-glowing
///   pose, and the wide-open pose it holds while the tongue launches. The left-
///   and right-facing owners each carry their own.
/// </summary>
internal sealed partial record AlcoonSpitPoses(
    EnemyFrameId MouthClosed,
    EnemyFrameId MouthOpening,
    EnemyFrameId ThroatGlowing,
    EnemyFrameId MouthWide)
{
    /// <summary>The generated poses the left-facing holder uses, per KAR605.067 / KAR605.073.</summary>
    internal static AlcoonSpitPoses Left { get; } = new(
        EnemyFrameId.AlcoonFacingLeftMouthClosed,
        EnemyFrameId.AlcoonFacingLeftMouthOpening,
        EnemyFrameId.AlcoonFacingLeftThroatGlowing,
        EnemyFrameId.AlcoonFacingLeftMouthWide);

    /// <summary>The generated poses the right-facing holder uses, per KAR605.084 / KAR605.090.</summary>
    internal static AlcoonSpitPoses Right { get; } = new(
        EnemyFrameId.AlcoonFacingRightMouthClosed,
        EnemyFrameId.AlcoonFacingRightMouthOpening,
        EnemyFrameId.AlcoonFacingRightThroatGlowing,
        EnemyFrameId.AlcoonFacingRightMouthWide);
}

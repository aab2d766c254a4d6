/*
 * Holds the chain sizes, the turn sound and two mirrored sweep shapes, which differ only in the
 * direction of travel.
 */
namespace SuperMetroid.Core.Enemies.Nuclear;

using Audio;

internal static partial class NuclearWaffleDefinitions
{

    /// <summary>
    /// Four projectile pieces and three sprite pieces alternate to form a seven-piece chain behind
    /// the head.
    /// </summary>
    internal const int ProjectileLinks = 4;
    internal const int SpriteLinks = 3;
    private const int SweepReachSteps = 80;
    private const int TurnReachSteps = 64;
    private const int SegmentPitchSteps = 24;

    internal static readonly SoundEffectId TurnSoundEffect = EnemySound.LowThud;
    private static readonly NuclearWaffleSweepAngle SweepCenter = NuclearWaffleSweepAngle.FromSteps(320);
    /// <summary>
    /// Each sweep spans the centre turned by minus and plus 80 steps, with thresholds at minus and
    /// plus 64 inside that span. Backward swaps each start/end pair and threshold pair of Forward.
    /// </summary>
    internal static readonly NuclearWaffleSweepDefinition BackwardSweep = new(
        SweepCenter.TurnedBySteps(SweepReachSteps),
        SweepCenter.TurnedBySteps(-SweepReachSteps),
        SegmentPitchSteps,
        SegmentPitchSteps / 2,
        SweepCenter.TurnedBySteps(TurnReachSteps),
        SweepCenter.TurnedBySteps(-TurnReachSteps));

    internal static readonly NuclearWaffleSweepDefinition ForwardSweep = new(
        SweepCenter.TurnedBySteps(-SweepReachSteps),
        SweepCenter.TurnedBySteps(SweepReachSteps),
        SegmentPitchSteps,
        SegmentPitchSteps / 2,
        SweepCenter.TurnedBySteps(-TurnReachSteps),
        SweepCenter.TurnedBySteps(TurnReachSteps));
}

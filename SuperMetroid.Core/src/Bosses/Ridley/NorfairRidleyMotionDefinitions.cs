/*
 * Holds the tuning values for Norfair Ridley's movement: divisors, speed limits, swoop turn angles
 * and speeds, phase durations in updates, carry lag amounts, and a health mark for the wounded
 * attack. Each value is either a compile-time constant or a static readonly field set once.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class NorfairRidleyMotionDefinitions
{
    internal const int ArenaEntryDivisor = 2;
    internal const int SwoopStartDivisor = 15;
    internal const int PogoSetupDivisor = 16;
    internal const int CarryDivisor = 16;
    internal static readonly SignedEightEight PogoMaximumFallSpeed = SignedEightEight.FromPixels(6);
    internal static readonly SignedEightEight GrabLiftMinimumSpeed = SignedEightEight.FromPixels(2);
    internal static readonly RotationAngle SwoopDiveTurn = RotationAngle.FromStepFraction(1, 8);
    internal static readonly RotationAngle SwoopDiveHeading = RotationAngle.FromSteps(2);
    internal static readonly RotationAngle SwoopSweepTurn = RotationAngle.FromStepFraction(5, 4);
    internal static readonly RotationAngle SwoopTurnUpTurn = RotationAngle.FromSteps(2);
    internal static readonly RotationAngle SwoopClimbTurn = RotationAngle.FromSteps(4);
    /// <summary>
    /// The four swoop speeds do not fall steadily. The sweep, at 5 pixels, is faster than the dive
    /// at 9/2, and then the climb at 3 and the recovery at 7/4 each drop lower.
    /// </summary>
    internal static readonly SignedEightEight SwoopDiveSpeed = SignedEightEight.FromPixelFraction(9, 2);
    internal static readonly SignedEightEight SwoopSweepSpeed = SignedEightEight.FromPixels(5);
    internal static readonly SignedEightEight SwoopClimbSpeed = SignedEightEight.FromPixels(3);
    internal static readonly SignedEightEight SwoopRecoverySpeed = SignedEightEight.FromPixelFraction(7, 4);

    /// <summary>
    /// Durations below are counted in updates.
    /// </summary>
    internal const int HoverUpdates = 129;
    /// <summary>
    /// Together, the five swoop durations add up to 33 + 21 + 17 + 33 + 33 = 137 updates.
    /// </summary>
    internal const int SwoopDiveUpdates = 33;
    internal const int SwoopSweepUpdates = 21;
    internal const int SwoopTurnUpdates = 17;
    internal const int SwoopClimbUpdates = 33;
    internal const int SwoopRecoveryUpdates = 33;
    internal const int TurnStartUpdates = 2;
    internal const int WallSweepLegUpdates = 129;
    internal const int WallSweepFirstLegLeastUpdates = 33;
    internal const int PogoSettleUpdates = 33;
    internal const int PogoLeastUpdates = 129;
    /// <summary>
    /// Counts bounces per fireballing, not updates.
    /// </summary>
    internal const int PogoBouncesPerFireballing = 2;
    /// <summary>
    /// Together, the three carry durations add up to 33 + 33 + 65 = 131 updates.
    /// </summary>
    internal const int CarryToAnchorUpdates = 33;
    internal const int CarryRiseUpdates = 33;
    internal const int CarryReleaseUpdates = 65;
    /// <summary>
    /// These act as divisors and lag amounts in carry handling, not as update durations.
    /// </summary>
    internal const int GrabOffsetDecay = 4;
    internal const int HurtCarryLag = 8;
    internal const int HurtCarryLagRecovery = 4;
    internal const int HurtCarryLagRise = 1;
    /// <summary>
    /// This lies above every band threshold (the highest is 9000), so it does not coincide with a
    /// band change.
    /// </summary>
    internal const int WoundedAttackHealth = 14_400;
    /// <summary>
    /// Together, the four death timers span 33 + 161 + 33 + 257 = 484 updates.
    /// </summary>
    internal const int DeathRoarUpdates = 33;
    internal const int DeathExplosionUpdates = 161;
    /// <summary>
    /// The 161 explosion updates hold 32 whole intervals of 5 updates, with 1 update left over.
    /// </summary>
    internal const int DeathExplosionIntervalUpdates = 5;
    internal const int BreakupWaitUpdates = 33;
    internal const int DeathFinishUpdates = 257;
}

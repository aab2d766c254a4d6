/*
 * Named update counts for waits across the Mother Brain encounter, grouped by phase. They are
 * plain compile-time integers with no behaviour of their own.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainWaitDefinitions
{
    internal const int BeforeLockUpdates = 65;
    internal const int BeforeMusicUpdates = 33;

    internal const int BeforeUnlockUpdates = 13;
    internal const int BeforeFlashUpdates = 9;
    internal const int FakeDeathGreyStepUpdates = 9;
    internal const int FakeDeathExplosionIntervalUpdates = 9;
    internal const int SuspenseUpdates = 129;
    internal const int BeforeRisingUpdates = 33;
    internal const int BeforePauseUpdates = 12;
    internal const int StandingBodyPauseUpdates = 257;

    internal const int FromGreyStepUpdates = 5;
    internal const int MenacingShakeUpdates = 24;
    internal const int StretchUpdates = 257;
    internal const int AfterStretchUpdates = 65;

    internal const int LaserQuickAimUpdates = 5;
    internal const int LaserRecoveryUpdates = 17;

    internal const int AttackCooldownUpdates = 64;
    internal const int AdmireUpdates = 17;

    /// <summary>
    /// Several constants share the value 257. StretchUpdates, StandingBodyPauseUpdates and the two
    /// final-beam waits are separate names, so changing one leaves the others as they are.
    /// </summary>
    internal const int FinalBeamChargeUpdates = 257;
    internal const int BabyArrivalUpdates = 4;
    internal const int FinalBeamFireDelayUpdates = 257;
}

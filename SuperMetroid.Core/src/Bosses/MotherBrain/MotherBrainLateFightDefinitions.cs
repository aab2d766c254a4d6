/*
 * Gathers the fixed numbers of Mother Brain's late fight in one static class: update counts,
 * health thresholds, pixel distances and beam drain amounts. Phases elsewhere read these values
 * rather than writing literals.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Counts are in AI updates. Most are written as a base plus one, e.g. 0x100 + 1 is 257 updates.
/// </summary>
internal static partial class MotherBrainLateFightDefinitions
{
    internal const int SamusStandsInBeamHealth = 700;
    internal const int NeckExtendUpdates = 0x100 + 1;
    internal const int ChargeWaitUpdates = 0x100 + 1;
    internal const int NeckLoweringUpdates = 0x10 + 1;
    /// <summary>
    /// 8 + 1 gives a 9-update count.
    /// </summary>
    internal const int BeamExplosionIntervalUpdates = 8 + 1;
    /// <summary>
    /// With Varia the beam drains 1 per step instead of 2, which halves the loss.
    /// </summary>
    internal const int BeamDrainWithVaria = 1;
    internal const int BeamDrainWithoutVaria = 2;
    /// <summary>
    /// 7 + 1 gives 8 updates.
    /// </summary>
    internal const int BeamPinShakeUpdates = 7 + 1;
    /// <summary>
    /// 0x12C is 300 updates. The drain shake runs 0x12B, 299, one fewer than the drain.
    /// </summary>
    internal const int DrainUpdates = 0x12C;
    internal const int DrainShakeUpdates = 0x12B;
    internal const int LowerHeadUpdates = 0x80 + 1;
    internal const int FinishOffSamusHealth = 400;
    internal const int FinishOffStepX = 16;
    internal const int BabyAttackCountLimit = 12;
    internal const int InanimateUpdates = 0x300 + 1;
    internal const int RevivalFirstGreyStepUpdates = 0xE0 + 1;
    internal const int WakeUpStretchUpdates = 0x10 + 1;
    internal const int BeforeWalkUpToBabyUpdates = 0x80 + 1;
    internal const int BabyWalkUpX = 80;
    internal const int BabyAttackCooldownUpdates = 0x40 + 1;
    internal const int FinalBabyAttackRetreatX = 64;
    internal const int Phase3RetreatPixels = 14;
    internal const int Phase3CreditPerTurn = 32;
    internal const int Phase3AfterRetreatCredit = 64;
    internal const int RecoilRecoveryUpdates = 16 + 1;
    internal const int HyperBeamRecoilUpdates = 11 + 1;
    internal const int RecoverSetupUpdates = 32 + 1;
    internal const int Phase3AttackCooldownUpdates = 0x40 + 1;
    internal const int IdleExplodingUpdates = 0x80 + 1;
    internal const int DyingStumbleX = 96;
    internal const int BeforeBrainEffectsStopUpdates = 32 + 1;
    internal const int BodyFadeStepUpdates = 16 + 1;
    internal const int FinalExplosionsUpdates = 16 + 1;
    internal const int BrainLandingShakeUpdates = 19 + 1;
    internal const int BrainSettlesUpdates = 5 + 1;
    internal const int BeforeCorpseGreyUpdates = 32 + 1;
    internal const int CorpseTipsOverUpdates = 0x100 + 1;
    internal const int BeforeEscapeUpdates = 20 + 1;
    internal const int HoldBeforeEscapeUpdates = 6 + 1;
    /// <summary>
    /// 1 + 1 makes a 2-update count, the shortest here.
    /// </summary>
    internal const int EscapeStartUpdates = 1 + 1;
    internal const int EscapeTextDelayUpdates = 32 + 1;
    internal const int EscapeDoorCountdownUpdates = 32 + 1;
    /// <summary>
    /// An offset from the brain's position: 16 pixels toward negative X and 16 along positive Y.
    /// </summary>
    internal static readonly Offset16<RoomPixels> CorpseDustFromBrain = new(-16, 16);
}

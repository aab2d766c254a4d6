/*
 * Enumerations for the Mother Brain fight: the stages and phases of each part of the battle, the
 * animation segments and cues of the body, head and effects, the glass, tubes and turrets, and the
 * room changes. Each is an int enum numbered from zero in declaration order, so a new field holds
 * the first member. Many members have aliases that reuse an existing value rather than adding a
 * new one.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The ascent phases are numbered 0 to 10 in the order shown, so reordering them changes their
/// numbers.
/// </summary>
public enum MotherBrainAscentPhase
{
    DrawMural,
    SetupPhase2Graphics,
    SetupPhase2Brain,
    PauseForSuspense,
    PrepareForRising,
    WaitBeforePause,
    ContinuePausing,
    StartMusicAndEarthquake,
    RaiseMotherBrain,
    WaitUntilUncrouched,
    TransitionFromGray,
}

public enum MotherBrainAttackPhase
{
    ChooseAttack,
    Cooldown,
    EndAttack,
}

public enum MotherBrainBabySegment
{
    IdlePulse,
    DrainingMotherBrain,
    TakingFatalBlow,
}

internal enum MotherBrainBodyCueKind
{
    FireHandBeam,
    AdvanceHandBeamPhase,
}

/// <summary>
/// Unplaced is zero, so a new placement counts as not placed until it is set.
/// </summary>
public enum MotherBrainBodyPlacement
{
    Unplaced,
    FollowsBody,
    AtRoomCorner,
}

public enum MotherBrainBodyPose
{
    Standing,
    Walking,
    CrouchingTransition,
    Crouched,
    DeathBeam,
    LeaningDown,
}

public enum MotherBrainBodySegment
{
    WalkForwardReallyFast,
    WalkForwardFast,
    WalkForwardMedium,
    WalkForwardSlow,
    WalkForwardReallySlow,
    WalkBackwardSlow,
    WalkBackwardReallyFast,
    WalkBackwardFast,
    WalkBackwardMedium,
    WalkBackwardReallySlow,
    CrouchAndThenStandUp,
    StandAfterCrouchSlow,
    StandAfterCrouchFast,
    StandAfterLeaning,
    LeanDown,
    Crouched,
    CrouchSlow,
    CrouchFast,
    HandBeam,
    HandBeamCharge,
    HandBeamFire,
    /// <summary>
    /// This alias equals CrouchAndThenStandUp, 10, after the ten walk segments numbered 0 to 9.
    /// </summary>
    CrouchAndStandUp = CrouchAndThenStandUp,
}

public enum MotherBrainBodyStage
{
    Glass,
    FakeDeathDescent,
    FakeDeathAscent,
    Phase2Fight,
    /// <summary>
    /// FirstPhaseStandingIdle equals Glass, so both are zero and both name the default value.
    /// </summary>
    FirstPhaseStandingIdle = Glass,
}

public enum MotherBrainBrainAction
{
    ShowsBrainOnNeck,
    ShowsBrainAlone,
}

internal enum MotherBrainContactPart
{
    Body,
    Brain,
    Neck,
}

internal enum MotherBrainDeathExplosionStyle
{
    Smoky,
    Mixed,
}

/// <summary>
/// The 22 death phases are numbered 0 to 21, from MoveToBackOfRoom to KeepEarthquakeGoing.
/// </summary>
public enum MotherBrainDeathPhase
{
    MoveToBackOfRoom,
    IdleWhilstExploding,
    StumbleToMiddleOfRoom,
    BrainComesAway,
    ExplodesBeforeBodyFades,
    FadeOutBody,
    FinalFewExplosions,
    RealizeDecapitation,
    BrainFallsToGround,
    BrainSettles,
    LiesStillBeforeGreying,
    FadeToGrey,
    CorpseTipsOver,
    CorpseRotsAway,
    PauseBeforeEscape,
    HoldBeforeEscape,
    StartEscape,
    ShowsEscapeSubtitle,
    TypeOutZebesEscapeText,
    EscapeDoorBursts,
    BlowUpEscapeDoor,
    KeepEarthquakeGoing,
}

public enum MotherBrainDescentPhase
{
    InitialPause,
    PauseBeforeLock,
    PauseBeforeMusic,
    PauseBeforeUnlock,
    PauseBeforeFlash,
    FadeToGray,
    CollapseTubes,
}

public enum MotherBrainDrainedPhase
{
    TakenAback,
    RegainBalance,
    FiringRainbowBeam,
    RainbowBeamRunOut,
    MoveToBackOfRoom,
    SlumpOnceNeckIsRaised,
    WaitBeforeGreying,
    TransitionToGrey,
}

internal enum MotherBrainEffectCueKind
{
    StopMoving,
    ReleaseDrool,
    Delete,
    DropDrool,
    EndSmallPurpleBreath,
}

internal enum MotherBrainEffectSegment
{
    OnionRing,
    OnionRingHit,
    Bomb,
    RainbowBeamCharging,
    Drool,
    DroolHitFloor,
    EscapeDoorParticle,
    PurpleBreathBig,
    PurpleBreathSmall,
    EscapeSubtitle,
}

public enum MotherBrainFadeLayer
{
    Brain,
    BodyDrain,
    BodyRevival,
    BodyDeath,
    Corpse,
    RoomLights,
    Baby,
}

internal enum MotherBrainFadeSegment
{
    Images,
}

/// <summary>
/// This has the same eight members in the same order as MotherBrainRoomMutation, so a cast between
/// the two maps each member to the one with the same name.
/// </summary>
internal enum MotherBrainFakeDeathDraw
{
    FillWall,
    EscapeDoor,
    ClearCeilingBlock,
    ClearCeilingTube,
    ClearBottomMiddleSideTube,
    ClearBottomMiddleTubes,
    ClearBottomLeftTube,
    ClearBottomRightTube,
}

public enum MotherBrainFinishOffPhase
{
    AttackUntilSamusIsLow,
    StandUp,
    Admire,
    ChargeFinalBeam,
    BringInBaby,
    FireFinalBeam,
    FinalBeamHolding,
}

public enum MotherBrainForm
{
    Glass,
    FakeDeath,
    SecondPhase,
    DrainedByBabyMetroid,
    ThirdPhase,
    /// <summary>
    /// Clear equals Glass, so the default value has two names, and Enum.ToString does not guarantee
    /// which of the two it returns.
    /// </summary>
    Clear = Glass,
}

internal enum MotherBrainGlassCue
{
    Delete,
}

/// <summary>
/// Draw states number 0 for Intact through 10 for Cleared. The names after Cleared are the same
/// images under the names the stage chain and the asset extraction give them.
/// </summary>
internal enum MotherBrainGlassDraw
{
    Intact,
    PaneCracked,
    PaneCrackedThrough,
    PaneTransition,
    PaneShifted,
    PaneShiftedCrumbling,
    PaneShiftedEmptying,
    RimBuckling,
    RimBursting,
    RimGone,
    Cleared,
    /// <summary>
    /// The aliases below add no values: each one equals one of the eleven states above. For
    /// example, Broken and TankingSecondaryExplosionFirst both equal RimBursting, 8, so a switch on
    /// this type can hold at most eleven case labels.
    /// </summary>
    CrackedCentreLine = PaneCracked,
    CrackedRightEye = PaneCrackedThrough,
    FourHoles = PaneTransition,
    CrackedLeftEye = PaneShifted,
    Cracking = PaneShiftedCrumbling,
    SevenHoles = PaneShiftedEmptying,
    FourTeenHoles = RimBuckling,
    Intermediate = RimGone,
    Initial = Intact,
    FullMetalGrater = Intact,
    FirstDamage = PaneCracked,
    SecondDamage = PaneCrackedThrough,
    ThirdDamage = PaneTransition,
    FourthDamage = PaneShifted,
    FifthDamage = PaneShiftedCrumbling,
    SixthDamage = PaneShiftedEmptying,
    SeventhDamage = RimBuckling,
    Broken = RimBursting,
    Shattered = RimGone,
    ShatterHole = Cleared,
    DoorField = Intact,
    BreachPrimaryCleanup = PaneCracked,
    BreachSecondaryCleanup = PaneCrackedThrough,
    BreachPostFillInitialCleanup = PaneTransition,
    BreachCycleCleanup = PaneShifted,
    ShutterFirst = PaneShiftedCrumbling,
    ShatterCrackingFirst = PaneShiftedEmptying,
    ShatterFinalFirst = RimBuckling,
    TankingSecondaryExplosionFirst = RimBursting,
    ComplexTwoLayerExplosionFirst = RimGone,
    FeedbackPulseFirst = Cleared,
}

/// <summary>
/// The eight shard directions run clockwise in 45-degree steps from Up, 0, through Right, 2, and
/// Down, 4, to UpLeft, 7. Sparkle comes after them at 8.
/// </summary>
public enum MotherBrainGlassSegment
{
    ShardFlyingUp,
    ShardFlyingUpRight,
    ShardFlyingRight,
    ShardFlyingDownRight,
    ShardFlyingDown,
    ShardFlyingDownLeft,
    ShardFlyingLeft,
    ShardFlyingUpLeft,
    Sparkle,
}

internal enum MotherBrainGlassShard
{
    Right,
    Left,
    Centre,
}

internal enum MotherBrainHandBeamCue
{
    SpawnNextBeam,
    Delete,
}

public enum MotherBrainHandBeamPhase
{
    BackUp,
    WaitForBombs,
    Firing,
    Finish,
}

internal enum MotherBrainHandBeamSegment
{
    Stage,
    Delete,
}

internal enum MotherBrainHeadCueKind
{
    ShakeBrain,
    SpawnDrool,
    SpawnBigPurpleBreath,
    DisableNeckMovement,
    EnableNeckMovement,
    AimOnionRingsAtSamus,
    AimOnionRingsAtBabyMetroid,
    SpawnOnionRing,
    SpawnLaser,
    CountBabyMetroidAttack,
    ResetBabyMetroidAttacks,
    QueueBabyMetroidAttackSound,
    PrepareRainbowBeamCharge,
    SpawnRainbowBeamChargeParticle,
    MaybeHoldNeutralPhase2,
    MaybeHoldNeutralPhase3,
    MaybeDroolAgain,
}

public enum MotherBrainHeadSegment
{
    StretchingPhase2,
    StretchingPhase2Held,
    StretchingPhase3,
    StretchingPhase3Held,
    HyperBeamRecoil,
    HyperBeamRecoilHeld,
    WholeHeadMouthClosed,
    Decapitated,
    DecapitatedHeld,
    DyingDrool,
    DyingDroolBurst,
    DyingDroolLoop,
    FiringRainbowBeam,
    NeutralPhase2,
    NeutralPhase2Hold,
    NeutralPhase3,
    NeutralPhase3Hold,
    Corpse,
    CorpseHeld,
    FourOnionRingsPhase2,
    OnionRingShotPhase2,
    OnionRingVolleyEndPhase2,
    TwoOnionRingsPhase2,
    AttackingBabyMetroid,
    AttackingSamusFourOnionRingsPhase3,
    FourOnionRingsPhase3,
    OnionRingShotPhase3,
    OnionRingVolleyEndPhase3,
    BombPhase2,
    BombPhase3,
    Laser,
    ChargingRainbowBeam,
    ChargingRainbowBeamLoop,
    /// <summary>
    /// This alias equals AttackingSamusFourOnionRingsPhase3, 24, so it names the same segment under
    /// a second name.
    /// </summary>
    AttackingBabyMetroidNotThere = AttackingSamusFourOnionRingsPhase3,
}

/// <summary>
/// Flags lets the bits combine, so Body | Neck is 5. None is zero and names no part, and
/// HasFlag(None) is true for every value, so test None with equality instead.
/// </summary>
[Flags]
public enum MotherBrainHitboxParts
{
    None = 0,
    Body = 1,
    Brain = 2,
    Neck = 4,
}

/// <summary>
/// RainbowBeam is zero, so a new late-fight stage starts as RainbowBeam.
/// </summary>
public enum MotherBrainLateFightStage
{
    RainbowBeam,
    FinishingSamusOff,
    DrainedByBaby,
    Reviving,
    Phase3Fight,
    Dying,
}

internal enum MotherBrainMuralRowShape
{
    Border,
    Interior,
}

internal enum MotherBrainNeckJointExposure
{
    Exposed,
    InsideBody,
    UnderBrain,
}

public enum MotherBrainNeckMovement
{
    None,
    BobDown,
    BobUp,
    Lower,
    Raise,
}

/// <summary>
/// Living is zero and so is the default corpse state.
/// </summary>
public enum MotherBrainPhase2CorpseState
{
    Living,
    Corpse,
    Revived,
}

public enum MotherBrainPhase2FightPhase
{
    StretchingShakeHead,
    StretchingBringHeadUp,
    StretchingFinish,
    Thinking,
    TryAttack,
    BombDecideWalking,
    BombWalkingBackwards,
    BombCrouch,
    BombFired,
    BombStandUp,
    LaserPositionHeadQuickly,
    LaserPositionHeadSlowlyAndFire,
    LaserFinishAttack,
    HandBeam,
}

public enum MotherBrainPhase3FightPhase
{
    RecoverMakeSomeDistance,
    RecoverSetupForFighting,
    FightingMain,
    FightingAttackCooldown,
}

/// <summary>
/// Inactive is zero in both the neck and the walking phase enums, so a new value of either starts
/// inactive.
/// </summary>
public enum MotherBrainPhase3NeckPhase
{
    Inactive,
    Normal,
    StartRecoilRecovery,
    RecoilRecovery,
    StartHyperBeamRecoil,
    HyperBeamRecoil,
}

public enum MotherBrainPhase3WalkingPhase
{
    Inactive,
    TryToInchForward,
    RetreatQuickly,
    RetreatSlowly,
}

internal enum MotherBrainProjectileMotion
{
    TurretAiming,
    GlassShardFlying,
    TubeFalling,
    DroolHanging,
    DroolFalling,
    OnionRingFlying,
    BombBouncing,
    RainbowBeamCharging,
    RainbowImpactTracking,
    DeathExplosionTracking,
    DoorFragmentFalling,
    SubtitleHeld,
}

internal enum MotherBrainRainbowBeamGrowth
{
    Widening,
    FullWidth,
}

public enum MotherBrainRainbowPhase
{
    ExtendNeck,
    StartCharging,
    RetractNeck,
    WaitForCharge,
    ExtendNeckDown,
    StartFiring,
    MoveSamusTowardWall,
    PinSamusToWall,
    StartDrainingSamus,
    DrainingSamus,
    FinishFiring,
    LetSamusFall,
    WaitForSamusToLand,
    LowerHead,
    DecideNextAction,
}

public enum MotherBrainRevivalPhase
{
    InanimateGrey,
    ShowSignsOfLife,
    TransitionFromGrey,
    WakeUp,
    WakeUpStretch,
    WalkUpToBaby,
    PrepareNeckForBabyDeath,
    FinishPreparingForBabyDeath,
    MurderBabyAttack,
    MurderBabyAttackCooldown,
    PrepareForFinalBabyAttack,
    ExecuteFinalBabyAttack,
    FinalBabyAttackHolding,
}

internal enum MotherBrainRoomFlashSegment
{
    Flash,
}

/// <summary>
/// The members match MotherBrainFakeDeathDraw name for name and in order, so the two enums give the
/// same number to each name, from FillWall at 0 to ClearBottomRightTube at 7.
/// </summary>
public enum MotherBrainRoomMutation
{
    FillWall,
    EscapeDoor,
    ClearCeilingBlock,
    ClearCeilingTube,
    ClearBottomMiddleSideTube,
    ClearBottomMiddleTubes,
    ClearBottomLeftTube,
    ClearBottomRightTube,
}

internal enum MotherBrainSecondPhaseAttack
{
    Neutral,
    FourOnionRings,
    Laser,
    Bomb,
}

internal enum MotherBrainStaggerDirection
{
    Forward,
    Back,
}

public enum MotherBrainStepEffect
{
    RainbowBeamSound,
    RainbowColours,
    BeamEnded,
    DrainedBeamRanOut,
    BrainDetached,
    BodyFlickers,
    ChargeSound,
    BodyCleared,
    BabySpawn,
    FinalBeamFired,
    MusicStop,
    EscapeMusic,
    EscapeMusicTrack,
    EscapeTypewriterSetup,
    EscapeSubtitle,
    GetUpRelease,
    EscapeTimerStart,
    DefeatRecord,
    ZebesTimebombEvent,
}

internal enum MotherBrainTopTubeSegment
{
    TopRight,
    TopLeft,
    TopMiddleLeft,
    TopMiddleRight,
}

/// <summary>
/// NonMainTube is zero, so a tube is a non-main tube until its action is set.
/// </summary>
internal enum MotherBrainTubeAction
{
    NonMainTube,
    WaitingToFall,
    Falling,
}

internal enum MotherBrainTubeDropStage
{
    Standing,
    Fallen,
}

internal enum MotherBrainTurretCue
{
    StopMoving,
    Delete,
}

/// <summary>
/// The eight directions run counterclockwise on screen in 45-degree steps, from Left, 0, through
/// Down, 2, Right, 4, and Up, 6, to UpLeft, 7.
/// </summary>
internal enum MotherBrainTurretDirection
{
    Left,
    DownLeft,
    Down,
    DownRight,
    Right,
    UpRight,
    Up,
    UpLeft,
}

public enum MotherBrainTurretSegment
{
    TurretPose,
    BulletPose,
    BulletImpact,
}

internal enum MotherBrainWalkSpeed
{
    ReallyFast,
    Fast,
    Medium,
    Slow,
    ReallySlow,
    /// <summary>
    /// FastInching equals Slow, 3, and SlowInching equals ReallySlow, 4, so inching uses the same
    /// two values as the slowest walking speeds.
    /// </summary>
    FastInching = Slow,
    SlowInching = ReallySlow,
}

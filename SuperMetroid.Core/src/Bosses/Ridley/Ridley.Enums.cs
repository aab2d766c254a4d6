/*
 * Enumerations for Ridley: Norfair fight phases, attack situations, body cues and segments,
 * facing, fight mode, fireball cues, motions and segments, reveal phases, tail swing, explosion
 * parts and Ceres escape stages. Each is numbered from zero in declaration order. Several aliases
 * only rename an existing value, so they add no state.
 */
namespace SuperMetroid.Core.Bosses.Ridley;

internal enum CeresEscapeStage
{
    Getaway,
    SelfDestruct,
    AlarmOnly,
}

public enum NorfairRidleyPhase
{
    EnterArena,
    SelectAttack,
    HoverSetup,
    Hover,
    SwoopSetup,
    SwoopMoveToStart,
    SwoopAimDown,
    SwoopAimSideways,
    SwoopAimUp,
    SwoopClimb,
    SwoopRecover,
    WallSweepSetup,
    SweepToWallBehind,
    SweepToWallAhead,
    PogoMoveToSide,
    PogoMoveToHeight,
    PogoFall,
    PogoRise,
    GrabApproach,
    CarrySetup,
    CarryMoveToAnchor,
    CarryRise,
    CarryRelease,
    PowerBombDodge,
    MoveToDeathSpot,
    DeathRoar,
    DeathExplosions,
    DeathBreakup,
    DeathWait,
    DeathFinish,
    DeathComplete,
    /// <summary>
    /// These aliases add no phases: for example, DamageBoostLunge equals SwoopSetup, 4, and
    /// CarryFlameWarning equals CarrySetup, 19, among the 31 phases numbered 0 to 30.
    /// </summary>
    AttackPogoUp = PogoMoveToSide,
    AttackSweep = WallSweepSetup,
    DamageBoostLunge = SwoopSetup,
    WallBehindFlowerRoar = SweepToWallBehind,
    WallAheadFlowerRoar = SweepToWallAhead,
    CarryFlameWarning = CarrySetup,
}

public enum RidleyAttackSituation
{
    Ordinary,
    DamageBoosting,
    PogoZone,
    SpinJumping,
    ZeroHealth,
}

internal enum RidleyBodyCueKind
{
    MayCutFireballingShort,
    Roar,
    StopRoaring,
    FaceForward,
    AimFireball,
    SpawnFireballWithAfterburn,
    SpawnFireballWithoutAfterburn,
    LiftOff,
}

/// <summary>
/// Left and right forms alternate through TurnFromRightToLeft, 11, but the fireballing four run
/// left, left end, right, right end, at 12 to 15. TurningRight and TurningLeft equal the two turn
/// segments.
/// </summary>
internal enum RidleyBodySegment
{
    StandingFacingLeft,
    StandingFacingRight,
    CeresLungeFacingLeft,
    CeresLungeFacingRight,
    RetrieveBabyMetroidFacingLeft,
    RetrieveBabyMetroidFacingRight,
    OpeningRoarFacingLeft,
    OpeningRoarFacingRight,
    DeathRoarFacingLeft,
    DeathRoarFacingRight,
    TurnFromLeftToRight,
    TurnFromRightToLeft,
    FireballingFacingLeft,
    FireballingEndFacingLeft,
    FireballingFacingRight,
    FireballingEndFacingRight,
    TransitionToFlyingFacingLeft,
    TransitionToFlyingFacingRight,
    TurningRight = TurnFromLeftToRight,
    TurningLeft = TurnFromRightToLeft,
}

public enum RidleyClawHeight
{
    Standing,
    LegsHalfExtended,
    LegsExtended,
}

/// <summary>
/// The twelve parts are numbered 0 to 11, with the seven tail pieces first, from TailBase to
/// TailTip.
/// </summary>
internal enum RidleyExplosionPart
{
    TailBase,
    TailFirstShaftLink,
    TailSecondShaftLink,
    TailThirdShaftLink,
    TailFourthShaftLink,
    TailInnerJoint,
    TailTip,
    Wings,
    Legs,
    OpenHeadAndNeck,
    Torso,
    Claw,
}

/// <summary>
/// Turning sits between Left, 0, and Right, 2. FacingLeft and Backward equal Left, and Forward
/// equals Right.
/// </summary>
public enum RidleyFacing
{
    Left,
    Turning,
    Right,
    FacingLeft = Left,
    Backward = Left,
    Forward = Right,
}

internal enum RidleyFadeSegment
{
    EyesFadingIn,
    BodyFadingIn,
    ArenaRevealing,
    AlarmCycling,
    AlarmFirstCycle,
}

/// <summary>
/// Inactive and Docked both equal NotFighting, so the default mode has three names.
/// </summary>
public enum RidleyFightMode
{
    NotFighting,
    Fighting,
    PowerBombDodge,
    Dying,
    Inactive = NotFighting,
    Docked = NotFighting,
}

internal enum RidleyFireballCue
{
    StopMoving,
    BeginFlight,
    SpawnHorizontalAfterburns,
    SpawnVerticalAfterburns,
    SpawnNextAfterburn,
    Delete,
}

internal enum RidleyFireballMotion
{
    FireballFlying,
    HorizontalAfterburnFlying,
    VerticalAfterburnFlying,
}

internal enum RidleyFireballSegment
{
    Fireball,
    FireballFlight,
    AfterburnFinal,
    HorizontalCenter,
    VerticalCenter,
    DirectionalAfterburn,
    AfterburnPuff,
    HorizontalAfterburnCenter = HorizontalCenter,
    VerticalAfterburnCenter = VerticalCenter,
}

/// <summary>
/// None and Free both equal Released, 0, so a new grab state reads as released.
/// </summary>
public enum RidleyGrabState
{
    Released,
    CarryingSamus,
    None = Released,
    Free = Released,
}

/// <summary>
/// Walking equals Still, 0, not Running, so a walking Ridley and a still one hold the same value.
/// </summary>
public enum RidleyMotion
{
    Still,
    Running,
    Walking = Still,
}

/// <summary>
/// AwaitingDoorCrossing equals WaitForDoorTransition, so a new reveal starts waiting for the door
/// transition.
/// </summary>
public enum RidleyRevealPhase
{
    WaitForDoorTransition,
    InitialDelay,
    FadeInEyes,
    FadeInBody,
    WaitBeforeRoar,
    WaitBeforeLiftoff,
    TakingOff,
    AwaitingDoorCrossing = WaitForDoorTransition,
}

/// <summary>
/// Dormant equals Resting, 0, the default swing state.
/// </summary>
public enum RidleyTailLinkSwing
{
    Resting,
    Staggering,
    Swinging,
    Dormant = Resting,
}

internal enum RidleyWallImpact
{
    None,
    CeresWall,
}

/// <summary>
/// Behind equals WallBehind, 0, so there are only two distinct targets.
/// </summary>
internal enum RidleyWallSweepTarget
{
    WallBehind,
    WallAhead,
    Behind = WallBehind,
}

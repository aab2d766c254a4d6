/*
 * Declares the internal enum naming sixty-four Samus pose families, and members carry no explicit
 * values, so each one's integer is its position in the list.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// RightFacingStanding is 0 and also the default, FullEnergyRefillC is 63, and any insertion or
/// reordering shifts the integers of every later member.
/// </summary>
internal enum SamusPoseFamily
{
    RightFacingStanding,
    ForwardFacing,
    GunExtended,
    MoonwalkingFacingRight,
    RightFacingDraygonGrabbed,
    /// <summary>
    /// MoonwalkTurnToSpinJump (5) and MoonwalkTurnToSpinJumpRight (6) are separate members with
    /// distinct values, not aliases of one value.
    /// </summary>
    MoonwalkTurnToSpinJump,
    MoonwalkTurnToSpinJumpRight,
    GroundedAim,
    RightFacingAimedLanding,
    RightFacingLanding,
    RightFacingCrouching,
    RightToLeftGroundTurn,
    AimedCrouchingTurn,
    JumpingTurn,
    FallingTurn,
    RightToLeftAerialTurn,
    Drained,
    Knockback,
    JumpTransition,
    StoredShineShinesparkStart,
    ScrewAttack,
    SpaceJump,
    CrouchingTransition,
    StandingTransition,
    GroundedMorphBall,
    AirborneMorphBall,
    GroundedSpringBall,
    AirborneSpringBall,
    MorphTransition,
    AimedAerial,
    ForwardMovingNormalJump,
    CompactAerial,
    DrainedCrouch,
    DrainedStanding,
    DeathSequence,
    ShinesparkVertical,
    ShinesparkWindup,
    GenericSpinJump,
    NeutralJump,
    NeutralStanding,
    PlainFalling,
    GrappleSwing,
    DraygonGrabbedMoving,
    ChestCovered,
    FramesSelectedDirectly,
    SpringBallJump,
    PlainCrouching,
    GrappleWallContact,
    MoonwalkAimUp,
    StationaryBall,
    ChozoHandBall,
    /// <summary>
    /// DamageBoostJumpLeft (51) is listed before DamageBoostJumpRight (52).
    /// </summary>
    DamageBoostJumpLeft,
    DamageBoostJumpRight,
    PlainFallingOnly,
    TorizoSitDownBall,
    JumpLaunch,
    NeutralJumpTransition,
    NormalRun,
    AimUpWallStop,
    PlainGroundTurn,
    PlainCrouchingTurn,
    HeldInPlaceStandUp,
    FullEnergyRefillA,
    FullEnergyRefillC,
}

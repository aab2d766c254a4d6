/*
 * Declares the public enum of Samus pose identifiers, 216 members valued 0 through 215 in
 * declaration order. Blank lines split the list into groups such as forward facing, normal,
 * moonwalk, shinespark, morph and spring ball, falling and aiming, crouching and turning, and
 * landing and transitions, but they take no part in numbering. Most direction variants come as
 * Right then Left pairs, with the exceptions noted at their groups.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Being public with implicit values, every member's integer is fixed only by its position, so
/// inserting, removing or reordering any member renumbers all later ones for every caller that
/// stores or casts them.
/// </summary>
public enum SamusPoseId
{
    /// <summary>
    /// ForwardFacingPowerSuitPose is 0, so it is also the default of this type.
    /// </summary>
    ForwardFacingPowerSuitPose,
    ForwardFacingSuitedPose,

    /// <summary>
    /// Numbering runs on across the blank line: FacingRightNormalPose is 2 and
    /// MovingLeftGunExtendedPose 7.
    /// </summary>
    FacingRightNormalPose,
    FacingLeftNormalPose,
    MovingRightNormalPose,
    MovingLeftNormalPose,
    MovingRightGunExtendedPose,
    MovingLeftGunExtendedPose,

    /// <summary>
    /// Moonwalk pairs list Left before Right: MoonwalkFacingLeftPose is 8 and
    /// MoonwalkFacingRightPose 9, running through MoonwalkTurnToSpinJumpAimDownRightPose at 19.
    /// </summary>
    MoonwalkFacingLeftPose,
    MoonwalkFacingRightPose,
    MoonwalkAimUpLeftPose,
    MoonwalkAimUpRightPose,
    MoonwalkAimDownLeftPose,
    MoonwalkAimDownRightPose,
    MoonwalkTurnToSpinJumpLeftPose,
    MoonwalkTurnToSpinJumpRightPose,
    MoonwalkTurnToSpinJumpAimUpLeftPose,
    MoonwalkTurnToSpinJumpAimUpRightPose,
    MoonwalkTurnToSpinJumpAimDownLeftPose,
    MoonwalkTurnToSpinJumpAimDownRightPose,

    /// <summary>
    /// Shinespark poses take 20 through 27, with Right before Left in each pair.
    /// </summary>
    ShinesparkWindupRightPose,
    ShinesparkWindupLeftPose,
    ShinesparkHorizontalRightPose,
    ShinesparkHorizontalLeftPose,
    ShinesparkVerticalRightPose,
    ShinesparkVerticalLeftPose,
    ShinesparkDiagonalRightPose,
    ShinesparkDiagonalLeftPose,

    /// <summary>
    /// CrystalFlash takes 28 and 29, XrayingStanding 30 and 31, and DeathSequence 32 and 33.
    /// </summary>
    CrystalFlashRightPose,
    CrystalFlashLeftPose,

    XrayingStandingRightPose,
    XrayingStandingLeftPose,

    DeathSequenceRightPose,
    DeathSequenceLeftPose,

    /// <summary>
    /// From XrayingCrouchingRightPose at 34, values rise by one per line to 99 at
    /// TurningLeftToRightFallingAimDiagonalUpPose.
    /// </summary>
    XrayingCrouchingRightPose,
    XrayingCrouchingLeftPose,
    /// <summary>
    /// DraygonHeldStandingUpLeftPose (36) and DraygonHeldBallLeftPose (37) have no Right members.
    /// </summary>
    DraygonHeldStandingUpLeftPose,
    DraygonHeldBallLeftPose,
    DrainedCrouchingRightPose,
    DrainedCrouchingLeftPose,
    DrainedStandingRightPose,
    DrainedStandingLeftPose,
    RanIntoWallRightPose,
    RanIntoWallLeftPose,
    RanIntoWallAimUpRightPose,
    RanIntoWallAimUpLeftPose,
    RanIntoWallAimDownRightPose,
    RanIntoWallAimDownLeftPose,
    TurningRightToLeftPose,
    TurningLeftToRightPose,
    SpinJumpRightPose,
    SpinJumpLeftPose,
    SpaceJumpRightPose,
    SpaceJumpLeftPose,
    ScrewAttackRightPose,
    ScrewAttackLeftPose,
    TurningRightToLeftJumpPose,
    TurningLeftToRightJumpPose,
    WallJumpRightPose,
    WallJumpLeftPose,
    GrappleSwingRightPose,
    GrappleSwingLeftPose,
    GrappleStandingRightPose,
    GrappleStandingLeftPose,
    GrappleStandingDownRightPose,
    GrappleStandingDownLeftPose,
    GrappleCrouchingRightPose,
    GrappleCrouchingLeftPose,
    GrappleCrouchingDownRightPose,
    GrappleCrouchingDownLeftPose,
    /// <summary>
    /// GrappleWallContact lists Left (70) before Right (71), unlike the grapple pairs above it.
    /// </summary>
    GrappleWallContactLeftPose,
    GrappleWallContactRightPose,
    /// <summary>
    /// Draygon-grabbed poses run as a block of five Left members (72 to 76) followed by five Right
    /// members (77 to 81), not as alternating pairs.
    /// </summary>
    DraygonGrabbedNeutralLeftPose,
    DraygonGrabbedAimUpLeftPose,
    DraygonGrabbedFiringLeftPose,
    DraygonGrabbedAimDownLeftPose,
    DraygonGrabbedMovingLeftPose,
    DraygonGrabbedNeutralRightPose,
    DraygonGrabbedAimUpRightPose,
    DraygonGrabbedFiringRightPose,
    DraygonGrabbedAimDownRightPose,
    DraygonGrabbedMovingRightPose,
    /// <summary>
    /// DamageBoostLeftPose (82) precedes DamageBoostRightPose (83), while the Knockback pair after
    /// it lists Right first.
    /// </summary>
    DamageBoostLeftPose,
    DamageBoostRightPose,
    KnockbackRightPose,
    KnockbackLeftPose,
    TurningRightToLeftFallingPose,
    TurningLeftToRightFallingPose,
    TurningRightToLeftJumpAimUpPose,
    TurningLeftToRightJumpAimUpPose,
    TurningRightToLeftJumpAimDownPose,
    TurningLeftToRightJumpAimDownPose,
    TurningRightToLeftFallingAimUpPose,
    TurningLeftToRightFallingAimUpPose,
    TurningRightToLeftFallingAimDownPose,
    TurningLeftToRightFallingAimDownPose,
    TurningRightToLeftJumpAimDiagonalUpPose,
    TurningLeftToRightJumpAimDiagonalUpPose,
    TurningRightToLeftFallingAimDiagonalUpPose,
    TurningLeftToRightFallingAimDiagonalUpPose,

    /// <summary>
    /// Morph ball poses take 100 to 111, and MorphBallGroundLeftPose is 111, placed after the
    /// transitions rather than beside MorphBallGroundRightPose at 100.
    /// </summary>
    MorphBallGroundRightPose,
    MorphBallMovingRightPose,
    MorphBallMovingLeftPose,
    MorphBallFallingRightPose,
    MorphBallFallingLeftPose,
    GlitchBallKnockbackRightPose,
    GlitchBallKnockbackLeftPose,
    MorphingTransitionRightPose,
    MorphingTransitionLeftPose,
    UnmorphingTransitionRightPose,
    UnmorphingTransitionLeftPose,
    MorphBallGroundLeftPose,

    /// <summary>
    /// Spring ball poses take 112 to 119, with each Right member one below its Left partner.
    /// </summary>
    SpringBallGroundRightPose,
    SpringBallGroundLeftPose,
    SpringBallMovingRightPose,
    SpringBallMovingLeftPose,
    SpringBallFallingRightPose,
    SpringBallFallingLeftPose,
    SpringBallJumpRightPose,
    SpringBallJumpLeftPose,

    /// <summary>
    /// Falling, standing, running and jumping aim poses run from 120 through 159.
    /// </summary>
    FallingRightPose,
    FallingLeftPose,
    FallingGunExtendedRightPose,
    FallingGunExtendedLeftPose,
    StandingAimUpRightPose,
    StandingAimUpLeftPose,
    StandingAimDiagonalUpRightPose,
    StandingAimDiagonalUpLeftPose,
    StandingAimDiagonalDownRightPose,
    StandingAimDiagonalDownLeftPose,
    RunningAimDiagonalUpRightPose,
    RunningAimDiagonalUpLeftPose,
    RunningAimDiagonalDownRightPose,
    RunningAimDiagonalDownLeftPose,
    NormalJumpGunExtendedRightPose,
    NormalJumpGunExtendedLeftPose,
    NormalJumpAimUpRightPose,
    NormalJumpAimUpLeftPose,
    NormalJumpAimDownRightPose,
    NormalJumpAimDownLeftPose,
    NormalJumpForwardRightPose,
    NormalJumpForwardLeftPose,
    NormalJumpTransitionAimUpRightPose,
    NormalJumpTransitionAimUpLeftPose,
    NormalJumpTransitionAimDiagonalUpRightPose,
    NormalJumpTransitionAimDiagonalUpLeftPose,
    NormalJumpTransitionAimDiagonalDownRightPose,
    NormalJumpTransitionAimDiagonalDownLeftPose,
    NormalJumpAimDiagonalUpRightPose,
    NormalJumpAimDiagonalUpLeftPose,
    NormalJumpAimDiagonalDownRightPose,
    NormalJumpAimDiagonalDownLeftPose,
    FallingAimUpRightPose,
    FallingAimUpLeftPose,
    FallingAimDownRightPose,
    FallingAimDownLeftPose,
    FallingAimDiagonalUpRightPose,
    FallingAimDiagonalUpLeftPose,
    FallingAimDiagonalDownRightPose,
    FallingAimDiagonalDownLeftPose,

    /// <summary>
    /// Crouching aim and turning poses run from 160 through 179.
    /// </summary>
    CrouchingAimDiagonalUpRightPose,
    CrouchingAimDiagonalUpLeftPose,
    CrouchingAimDiagonalDownRightPose,
    CrouchingAimDiagonalDownLeftPose,
    CrouchingAimUpRightPose,
    CrouchingAimUpLeftPose,
    TurningRightToLeftCrouchingPose,
    TurningLeftToRightCrouchingPose,
    TurningRightToLeftAimUpPose,
    TurningLeftToRightAimUpPose,
    TurningRightToLeftAimDiagonalDownPose,
    TurningLeftToRightAimDiagonalDownPose,
    TurningRightToLeftAimDiagonalUpPose,
    TurningLeftToRightAimDiagonalUpPose,
    TurningRightToLeftCrouchingAimUpPose,
    TurningLeftToRightCrouchingAimUpPose,
    TurningRightToLeftCrouchingAimDiagonalDownPose,
    TurningLeftToRightCrouchingAimDiagonalDownPose,
    TurningRightToLeftCrouchingAimDiagonalUpPose,
    TurningLeftToRightCrouchingAimDiagonalUpPose,

    /// <summary>
    /// The final group runs from LandingAimUpRightPose at 180 to GlitchBallLeftPose at 215, the
    /// highest value.
    /// </summary>
    LandingAimUpRightPose,
    LandingAimUpLeftPose,
    LandingAimDiagonalUpRightPose,
    LandingAimDiagonalUpLeftPose,
    LandingAimDiagonalDownRightPose,
    LandingAimDiagonalDownLeftPose,
    FiringLandingRightPose,
    FiringLandingLeftPose,
    CrouchingTransitionAimUpRightPose,
    CrouchingTransitionAimUpLeftPose,
    CrouchingTransitionAimDiagonalUpRightPose,
    CrouchingTransitionAimDiagonalUpLeftPose,
    CrouchingTransitionAimDiagonalDownRightPose,
    CrouchingTransitionAimDiagonalDownLeftPose,
    StandingTransitionAimUpRightPose,
    StandingTransitionAimUpLeftPose,
    StandingTransitionAimDiagonalUpRightPose,
    StandingTransitionAimDiagonalUpLeftPose,
    StandingTransitionAimDiagonalDownRightPose,
    StandingTransitionAimDiagonalDownLeftPose,
    /// <summary>
    /// CrouchingRightPose is 200 and CrouchingLeftPose 201.
    /// </summary>
    CrouchingRightPose,
    CrouchingLeftPose,
    CrouchingTransitionRightPose,
    CrouchingTransitionLeftPose,
    StandingTransitionRightPose,
    StandingTransitionLeftPose,
    NeutralJumpTransitionRightPose,
    NeutralJumpTransitionLeftPose,
    NeutralJumpRightPose,
    NeutralJumpLeftPose,
    NormalLandingRightPose,
    NormalLandingLeftPose,
    SpinLandingRightPose,
    SpinLandingLeftPose,
    GlitchBallRightPose,
    GlitchBallLeftPose
}

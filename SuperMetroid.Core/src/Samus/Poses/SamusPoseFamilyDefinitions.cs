/*
 * Holds Samus's pose-grouping data as static readonly fields: a few small pose arrays, a
 * right-facing and a left-facing triple of spin poses, a posture-handoff verdict per pose, and the
 * table mapping each family to its member poses. There are no methods, so all of this is data that
 * consumers read. A pose may belong to several groups at once. For example, LandingAimUpRightPose
 * is in GroundedAim and in RightFacingAimedLanding, and it also has a NeverAdmits verdict, so the
 * families do not partition the poses. Both dictionaries are filled with index initializers, where
 * a repeated key silently overwrites the earlier entry instead of throwing. The verdict table
 * leaves out any pose without a verdict, so its readers need TryGetValue or ContainsKey, because
 * the indexer throws KeyNotFoundException on a missing key. Member order inside a family array is
 * not consistent: most list right before left, but MoonwalkTurnToSpinJump and GrappleWallContact
 * list left first.
 */
namespace SuperMetroid.Core.Samus.Poses;

using System.Collections.Generic;

/// <summary>
/// Single authority for all <see cref="SamusPoseFamily"/> memberships. Every multi-valued
/// family carries its membership set here in one place, and
/// <see cref="PostureTransitionAdmissions"/> states each listed pose's per-handoff admission
/// verdict. The small pose arrays are the defining surface for groups that are not owned by
/// the table-defining definitions classes.
/// </summary>
internal static partial class SamusPoseFamilyDefinitions
{
    /// <summary>
    /// Lists the right and then the left crouching X-ray pose. The same two poses also appear, with
    /// the standing X-ray poses, in the FramesSelectedDirectly family of Members. Those are
    /// separate array instances, so a change here does not carry over to the family and has to be
    /// made in both places. Marking the field readonly fixes only the reference, so the elements
    /// can still be written, and every reader shares this one array.
    /// </summary>
    internal static readonly SamusPoseId[] XrayCrouchingPoses =
    [
        SamusPoseId.XrayingCrouchingRightPose,
        SamusPoseId.XrayingCrouchingLeftPose,
    ];

    /// <summary>
    /// Lists only the two morphing transitions, right then left, and leaves out the unmorphing
    /// pair. The MorphTransition family in Members holds all four, and PostureTransitionAdmissions
    /// gives all four the MorphKeepsCharge verdict. A caller that tests membership here therefore
    /// matches entry into the ball but not exit from it.
    /// </summary>
    internal static readonly SamusPoseId[] MorphingTransitionPoses =
    [
        SamusPoseId.MorphingTransitionRightPose,
        SamusPoseId.MorphingTransitionLeftPose,
    ];

    /// <summary>
    /// Lists six shinespark poses, one for each of horizontal, vertical and diagonal, with the
    /// right-facing pose before the left-facing one. The windup poses are not included; they form
    /// the separate ShinesparkWindup family. The vertical pair is repeated as its own
    /// ShinesparkVertical family in Members, so adding or removing a vertical pose means editing
    /// both lists.
    /// </summary>
    internal static readonly SamusPoseId[] ShinesparkPoses =
    [
        SamusPoseId.ShinesparkHorizontalRightPose,
        SamusPoseId.ShinesparkHorizontalLeftPose,
        SamusPoseId.ShinesparkVerticalRightPose,
        SamusPoseId.ShinesparkVerticalLeftPose,
        SamusPoseId.ShinesparkDiagonalRightPose,
        SamusPoseId.ShinesparkDiagonalLeftPose,
    ];

    /// <summary>
    /// Builds the right-facing triple from plain spin jump, screw attack and space jump, passed by
    /// position. The left-facing set passes its poses in the same order, so the two sets and the
    /// constructor's parameter order must stay in step. The screw attack and space jump poses here
    /// are also the right-hand members of the ScrewAttack and SpaceJump families, and the spin jump
    /// pose belongs to GenericSpinJump and JumpLaunch.
    /// </summary>
    internal static readonly SamusEquippedSpinPoses SpinPosesFacingRight = new(
        SamusPoseId.SpinJumpRightPose,
        SamusPoseId.ScrewAttackRightPose,
        SamusPoseId.SpaceJumpRightPose);

    /// <summary>
    /// Mirrors the right-facing triple with the left-facing poses, in the same order: spin jump,
    /// screw attack, space jump. Keeping the order identical lets the same constructor position
    /// select the same kind of spin whichever way Samus faces.
    /// </summary>
    internal static readonly SamusEquippedSpinPoses SpinPosesFacingLeft = new(
        SamusPoseId.SpinJumpLeftPose,
        SamusPoseId.ScrewAttackLeftPose,
        SamusPoseId.SpaceJumpLeftPose);

    /// <summary>
    /// Lists nine standing poses. These are the forward-facing power-suit pose, the two neutral
    /// standing poses, and the six standing aims: up, diagonal up and diagonal down, each facing
    /// right and left. ForwardFacingSuitedPose is not included, although it shares the
    /// ForwardFacing family with the power-suit pose. No crouching, running or airborne pose is
    /// included either. The four right-facing standing entries are exactly the RightFacingStanding
    /// family, and the six aim entries are the standing members of GroundedAim. Because these are
    /// separate copies, any change to those families has to be repeated here by hand.
    /// </summary>
    internal static readonly SamusPoseId[] ElevatorArmingPoses =
    [
        SamusPoseId.ForwardFacingPowerSuitPose,
        SamusPoseId.FacingRightNormalPose,
        SamusPoseId.FacingLeftNormalPose,
        SamusPoseId.StandingAimUpRightPose,
        SamusPoseId.StandingAimUpLeftPose,
        SamusPoseId.StandingAimDiagonalUpRightPose,
        SamusPoseId.StandingAimDiagonalUpLeftPose,
        SamusPoseId.StandingAimDiagonalDownRightPose,
        SamusPoseId.StandingAimDiagonalDownLeftPose,
    ];

    /// <summary>
    /// Per-pose handoff admission data — state content, not control flow: whether a pose may
    /// hand off into its follow-up, only on a crouch/stand release, while keeping an unspent
    /// charge through a morph transition, or never. Keyed by pose id; a pose without a
    /// defining verdict is absent.
    /// </summary>
    internal static readonly Dictionary<SamusPoseId, SamusPostureTransitionAdmission>
        PostureTransitionAdmissions = new()
        {
            [SamusPoseId.CrouchingTransitionRightPose] =
                SamusPostureTransitionAdmission.CrouchOrStandAdmits,
            [SamusPoseId.CrouchingTransitionLeftPose] =
                SamusPostureTransitionAdmission.CrouchOrStandAdmits,
            [SamusPoseId.MorphingTransitionRightPose] =
                SamusPostureTransitionAdmission.MorphKeepsCharge,
            [SamusPoseId.MorphingTransitionLeftPose] =
                SamusPostureTransitionAdmission.MorphKeepsCharge,
            [SamusPoseId.StandingTransitionRightPose] =
                SamusPostureTransitionAdmission.CrouchOrStandAdmits,
            [SamusPoseId.StandingTransitionLeftPose] =
                SamusPostureTransitionAdmission.CrouchOrStandAdmits,
            [SamusPoseId.UnmorphingTransitionRightPose] =
                SamusPostureTransitionAdmission.MorphKeepsCharge,
            [SamusPoseId.UnmorphingTransitionLeftPose] =
                SamusPostureTransitionAdmission.MorphKeepsCharge,
            [SamusPoseId.DraygonHeldStandingUpLeftPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.DraygonHeldBallLeftPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.LandingAimUpRightPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.LandingAimUpLeftPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.LandingAimDiagonalUpRightPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.LandingAimDiagonalUpLeftPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.LandingAimDiagonalDownRightPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.LandingAimDiagonalDownLeftPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.FiringLandingRightPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.FiringLandingLeftPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.DrainedCrouchingRightPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.DrainedCrouchingLeftPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.DrainedStandingRightPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.DrainedStandingLeftPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.DraygonGrabbedNeutralRightPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.DraygonGrabbedAimUpRightPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.DraygonGrabbedFiringRightPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.DraygonGrabbedAimDownRightPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.DraygonGrabbedMovingRightPose] =
                SamusPostureTransitionAdmission.NeverAdmits,
            [SamusPoseId.CrouchingTransitionAimUpRightPose] =
                SamusPostureTransitionAdmission.AlwaysAdmits,
            [SamusPoseId.CrouchingTransitionAimUpLeftPose] =
                SamusPostureTransitionAdmission.AlwaysAdmits,
            [SamusPoseId.CrouchingTransitionAimDiagonalUpRightPose] =
                SamusPostureTransitionAdmission.AlwaysAdmits,
            [SamusPoseId.CrouchingTransitionAimDiagonalUpLeftPose] =
                SamusPostureTransitionAdmission.AlwaysAdmits,
            [SamusPoseId.CrouchingTransitionAimDiagonalDownRightPose] =
                SamusPostureTransitionAdmission.AlwaysAdmits,
            [SamusPoseId.CrouchingTransitionAimDiagonalDownLeftPose] =
                SamusPostureTransitionAdmission.AlwaysAdmits,
            [SamusPoseId.StandingTransitionAimUpRightPose] =
                SamusPostureTransitionAdmission.AlwaysAdmits,
            [SamusPoseId.StandingTransitionAimUpLeftPose] =
                SamusPostureTransitionAdmission.AlwaysAdmits,
            [SamusPoseId.StandingTransitionAimDiagonalUpRightPose] =
                SamusPostureTransitionAdmission.AlwaysAdmits,
            [SamusPoseId.StandingTransitionAimDiagonalUpLeftPose] =
                SamusPostureTransitionAdmission.AlwaysAdmits,
            [SamusPoseId.StandingTransitionAimDiagonalDownRightPose] =
                SamusPostureTransitionAdmission.AlwaysAdmits,
            [SamusPoseId.StandingTransitionAimDiagonalDownLeftPose] =
                SamusPostureTransitionAdmission.AlwaysAdmits,
        };

    /// <summary>
    /// The full family set → member poses comprehension, base and mirror alike — the
    /// read surface for counts and list comprehensions (column analyses, totality checks).
    /// A pose belongs to a family exactly when it appears in that family's array here.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusPoseFamily, SamusPoseId[]> Members =
        new Dictionary<SamusPoseFamily, SamusPoseId[]>
        {
            [SamusPoseFamily.RightFacingStanding] =
            [
                SamusPoseId.FacingRightNormalPose,
                SamusPoseId.StandingAimUpRightPose,
                SamusPoseId.StandingAimDiagonalUpRightPose,
                SamusPoseId.StandingAimDiagonalDownRightPose,
            ],
            [SamusPoseFamily.ForwardFacing] =
            [
                SamusPoseId.ForwardFacingPowerSuitPose,
                SamusPoseId.ForwardFacingSuitedPose,
            ],
            [SamusPoseFamily.GunExtended] =
            [
                SamusPoseId.MovingRightGunExtendedPose,
                SamusPoseId.MovingLeftGunExtendedPose,
                SamusPoseId.NormalJumpGunExtendedRightPose,
                SamusPoseId.NormalJumpGunExtendedLeftPose,
                SamusPoseId.FallingGunExtendedRightPose,
                SamusPoseId.FallingGunExtendedLeftPose,
            ],
            [SamusPoseFamily.MoonwalkingFacingRight] =
            [
                SamusPoseId.MoonwalkFacingRightPose,
                SamusPoseId.MoonwalkAimUpRightPose,
                SamusPoseId.MoonwalkAimDownRightPose,
            ],
            [SamusPoseFamily.RightFacingDraygonGrabbed] =
            [
                SamusPoseId.DraygonGrabbedNeutralRightPose,
                SamusPoseId.DraygonGrabbedAimUpRightPose,
                SamusPoseId.DraygonGrabbedFiringRightPose,
                SamusPoseId.DraygonGrabbedAimDownRightPose,
                SamusPoseId.DraygonGrabbedMovingRightPose,
            ],
            [SamusPoseFamily.MoonwalkTurnToSpinJump] =
            [
                SamusPoseId.MoonwalkTurnToSpinJumpLeftPose,
                SamusPoseId.MoonwalkTurnToSpinJumpRightPose,
                SamusPoseId.MoonwalkTurnToSpinJumpAimUpLeftPose,
                SamusPoseId.MoonwalkTurnToSpinJumpAimUpRightPose,
                SamusPoseId.MoonwalkTurnToSpinJumpAimDownLeftPose,
                SamusPoseId.MoonwalkTurnToSpinJumpAimDownRightPose,
            ],
            [SamusPoseFamily.MoonwalkTurnToSpinJumpRight] =
            [
                SamusPoseId.MoonwalkTurnToSpinJumpRightPose,
                SamusPoseId.MoonwalkTurnToSpinJumpAimUpRightPose,
                SamusPoseId.MoonwalkTurnToSpinJumpAimDownRightPose,
            ],
            [SamusPoseFamily.GroundedAim] =
            [
                SamusPoseId.StandingAimUpRightPose,
                SamusPoseId.StandingAimUpLeftPose,
                SamusPoseId.StandingAimDiagonalUpRightPose,
                SamusPoseId.StandingAimDiagonalUpLeftPose,
                SamusPoseId.StandingAimDiagonalDownRightPose,
                SamusPoseId.StandingAimDiagonalDownLeftPose,
                SamusPoseId.RunningAimDiagonalUpRightPose,
                SamusPoseId.RunningAimDiagonalUpLeftPose,
                SamusPoseId.RunningAimDiagonalDownRightPose,
                SamusPoseId.RunningAimDiagonalDownLeftPose,
                SamusPoseId.CrouchingAimUpRightPose,
                SamusPoseId.CrouchingAimUpLeftPose,
                SamusPoseId.CrouchingAimDiagonalUpRightPose,
                SamusPoseId.CrouchingAimDiagonalUpLeftPose,
                SamusPoseId.CrouchingAimDiagonalDownRightPose,
                SamusPoseId.CrouchingAimDiagonalDownLeftPose,
                SamusPoseId.LandingAimUpRightPose,
                SamusPoseId.LandingAimUpLeftPose,
                SamusPoseId.LandingAimDiagonalUpRightPose,
                SamusPoseId.LandingAimDiagonalUpLeftPose,
                SamusPoseId.LandingAimDiagonalDownRightPose,
                SamusPoseId.LandingAimDiagonalDownLeftPose,
                SamusPoseId.RanIntoWallAimUpRightPose,
                SamusPoseId.RanIntoWallAimUpLeftPose,
                SamusPoseId.RanIntoWallAimDownRightPose,
                SamusPoseId.RanIntoWallAimDownLeftPose,
            ],
            [SamusPoseFamily.RightFacingAimedLanding] =
            [
                SamusPoseId.LandingAimUpRightPose,
                SamusPoseId.LandingAimDiagonalUpRightPose,
                SamusPoseId.LandingAimDiagonalDownRightPose,
            ],
            [SamusPoseFamily.RightFacingLanding] =
            [
                SamusPoseId.NormalLandingRightPose,
                SamusPoseId.SpinLandingRightPose,
                SamusPoseId.FiringLandingRightPose,
            ],
            [SamusPoseFamily.RightFacingCrouching] =
            [
                SamusPoseId.CrouchingRightPose,
                SamusPoseId.CrouchingAimUpRightPose,
                SamusPoseId.CrouchingAimDiagonalUpRightPose,
                SamusPoseId.CrouchingAimDiagonalDownRightPose,
            ],
            [SamusPoseFamily.RightToLeftGroundTurn] =
            [
                SamusPoseId.TurningRightToLeftPose,
                SamusPoseId.TurningRightToLeftAimUpPose,
                SamusPoseId.TurningRightToLeftAimDiagonalUpPose,
                SamusPoseId.TurningRightToLeftAimDiagonalDownPose,
                SamusPoseId.TurningRightToLeftCrouchingPose,
                SamusPoseId.TurningRightToLeftCrouchingAimUpPose,
                SamusPoseId.TurningRightToLeftCrouchingAimDiagonalUpPose,
                SamusPoseId.TurningRightToLeftCrouchingAimDiagonalDownPose,
            ],
            [SamusPoseFamily.AimedCrouchingTurn] =
            [
                SamusPoseId.TurningRightToLeftCrouchingAimUpPose,
                SamusPoseId.TurningLeftToRightCrouchingAimUpPose,
                SamusPoseId.TurningRightToLeftCrouchingAimDiagonalUpPose,
                SamusPoseId.TurningLeftToRightCrouchingAimDiagonalUpPose,
                SamusPoseId.TurningRightToLeftCrouchingAimDiagonalDownPose,
                SamusPoseId.TurningLeftToRightCrouchingAimDiagonalDownPose,
            ],
            [SamusPoseFamily.JumpingTurn] =
            [
                SamusPoseId.TurningRightToLeftJumpPose,
                SamusPoseId.TurningLeftToRightJumpPose,
                SamusPoseId.TurningRightToLeftJumpAimUpPose,
                SamusPoseId.TurningLeftToRightJumpAimUpPose,
                SamusPoseId.TurningRightToLeftJumpAimDownPose,
                SamusPoseId.TurningLeftToRightJumpAimDownPose,
                SamusPoseId.TurningRightToLeftJumpAimDiagonalUpPose,
                SamusPoseId.TurningLeftToRightJumpAimDiagonalUpPose,
            ],
            [SamusPoseFamily.FallingTurn] =
            [
                SamusPoseId.TurningRightToLeftFallingPose,
                SamusPoseId.TurningLeftToRightFallingPose,
                SamusPoseId.TurningRightToLeftFallingAimUpPose,
                SamusPoseId.TurningLeftToRightFallingAimUpPose,
                SamusPoseId.TurningRightToLeftFallingAimDownPose,
                SamusPoseId.TurningLeftToRightFallingAimDownPose,
                SamusPoseId.TurningRightToLeftFallingAimDiagonalUpPose,
                SamusPoseId.TurningLeftToRightFallingAimDiagonalUpPose,
            ],
            [SamusPoseFamily.RightToLeftAerialTurn] =
            [
                SamusPoseId.TurningRightToLeftJumpPose,
                SamusPoseId.TurningRightToLeftJumpAimUpPose,
                SamusPoseId.TurningRightToLeftJumpAimDownPose,
                SamusPoseId.TurningRightToLeftJumpAimDiagonalUpPose,
                SamusPoseId.TurningRightToLeftFallingPose,
                SamusPoseId.TurningRightToLeftFallingAimUpPose,
                SamusPoseId.TurningRightToLeftFallingAimDownPose,
                SamusPoseId.TurningRightToLeftFallingAimDiagonalUpPose,
            ],
            [SamusPoseFamily.Drained] =
            [
                SamusPoseId.DrainedCrouchingRightPose,
                SamusPoseId.DrainedCrouchingLeftPose,
                SamusPoseId.DrainedStandingRightPose,
                SamusPoseId.DrainedStandingLeftPose,
            ],
            [SamusPoseFamily.Knockback] =
            [
                SamusPoseId.KnockbackRightPose,
                SamusPoseId.KnockbackLeftPose,
            ],
            [SamusPoseFamily.JumpTransition] =
            [
                SamusPoseId.NeutralJumpTransitionRightPose,
                SamusPoseId.NeutralJumpTransitionLeftPose,
                SamusPoseId.NormalJumpTransitionAimUpRightPose,
                SamusPoseId.NormalJumpTransitionAimUpLeftPose,
                SamusPoseId.NormalJumpTransitionAimDiagonalUpRightPose,
                SamusPoseId.NormalJumpTransitionAimDiagonalUpLeftPose,
                SamusPoseId.NormalJumpTransitionAimDiagonalDownRightPose,
                SamusPoseId.NormalJumpTransitionAimDiagonalDownLeftPose,
            ],
            [SamusPoseFamily.StoredShineShinesparkStart] =
            [
                SamusPoseId.NeutralJumpRightPose,
                SamusPoseId.NeutralJumpLeftPose,
                SamusPoseId.NormalJumpAimUpRightPose,
                SamusPoseId.NormalJumpAimUpLeftPose,
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseId.NormalJumpAimDiagonalUpLeftPose,
            ],
            [SamusPoseFamily.ScrewAttack] =
            [
                SamusPoseId.ScrewAttackRightPose,
                SamusPoseId.ScrewAttackLeftPose,
            ],
            [SamusPoseFamily.SpaceJump] =
            [
                SamusPoseId.SpaceJumpRightPose,
                SamusPoseId.SpaceJumpLeftPose,
            ],
            [SamusPoseFamily.CrouchingTransition] =
            [
                SamusPoseId.CrouchingTransitionRightPose,
                SamusPoseId.CrouchingTransitionLeftPose,
                SamusPoseId.CrouchingTransitionAimUpRightPose,
                SamusPoseId.CrouchingTransitionAimUpLeftPose,
                SamusPoseId.CrouchingTransitionAimDiagonalUpRightPose,
                SamusPoseId.CrouchingTransitionAimDiagonalUpLeftPose,
                SamusPoseId.CrouchingTransitionAimDiagonalDownRightPose,
                SamusPoseId.CrouchingTransitionAimDiagonalDownLeftPose,
            ],
            [SamusPoseFamily.StandingTransition] =
            [
                SamusPoseId.StandingTransitionRightPose,
                SamusPoseId.StandingTransitionLeftPose,
                SamusPoseId.StandingTransitionAimUpRightPose,
                SamusPoseId.StandingTransitionAimUpLeftPose,
                SamusPoseId.StandingTransitionAimDiagonalUpRightPose,
                SamusPoseId.StandingTransitionAimDiagonalUpLeftPose,
                SamusPoseId.StandingTransitionAimDiagonalDownRightPose,
                SamusPoseId.StandingTransitionAimDiagonalDownLeftPose,
            ],
            [SamusPoseFamily.GroundedMorphBall] =
            [
                SamusPoseId.MorphBallGroundRightPose,
                SamusPoseId.MorphBallGroundLeftPose,
                SamusPoseId.MorphBallMovingRightPose,
                SamusPoseId.MorphBallMovingLeftPose,
            ],
            [SamusPoseFamily.AirborneMorphBall] =
            [
                SamusPoseId.MorphBallFallingRightPose,
                SamusPoseId.MorphBallFallingLeftPose,
            ],
            [SamusPoseFamily.GroundedSpringBall] =
            [
                SamusPoseId.SpringBallGroundRightPose,
                SamusPoseId.SpringBallGroundLeftPose,
                SamusPoseId.SpringBallMovingRightPose,
                SamusPoseId.SpringBallMovingLeftPose,
            ],
            [SamusPoseFamily.AirborneSpringBall] =
            [
                SamusPoseId.SpringBallFallingRightPose,
                SamusPoseId.SpringBallFallingLeftPose,
                SamusPoseId.SpringBallJumpRightPose,
                SamusPoseId.SpringBallJumpLeftPose,
            ],
            [SamusPoseFamily.MorphTransition] =
            [
                SamusPoseId.MorphingTransitionRightPose,
                SamusPoseId.MorphingTransitionLeftPose,
                SamusPoseId.UnmorphingTransitionRightPose,
                SamusPoseId.UnmorphingTransitionLeftPose,
            ],
            [SamusPoseFamily.AimedAerial] =
            [
                SamusPoseId.NormalJumpAimUpRightPose,
                SamusPoseId.NormalJumpAimUpLeftPose,
                SamusPoseId.NormalJumpTransitionAimUpRightPose,
                SamusPoseId.NormalJumpTransitionAimUpLeftPose,
                SamusPoseId.NormalJumpTransitionAimDiagonalUpRightPose,
                SamusPoseId.NormalJumpTransitionAimDiagonalUpLeftPose,
                SamusPoseId.NormalJumpTransitionAimDiagonalDownRightPose,
                SamusPoseId.NormalJumpTransitionAimDiagonalDownLeftPose,
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseId.NormalJumpAimDiagonalUpLeftPose,
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseId.NormalJumpAimDiagonalDownLeftPose,
                SamusPoseId.FallingAimUpRightPose,
                SamusPoseId.FallingAimUpLeftPose,
                SamusPoseId.FallingAimDiagonalUpRightPose,
                SamusPoseId.FallingAimDiagonalUpLeftPose,
                SamusPoseId.FallingAimDiagonalDownRightPose,
                SamusPoseId.FallingAimDiagonalDownLeftPose,
                SamusPoseId.NormalJumpAimDownRightPose,
                SamusPoseId.NormalJumpAimDownLeftPose,
                SamusPoseId.FallingAimDownRightPose,
                SamusPoseId.FallingAimDownLeftPose,
            ],
            [SamusPoseFamily.ForwardMovingNormalJump] =
            [
                SamusPoseId.NormalJumpForwardRightPose,
                SamusPoseId.NormalJumpForwardLeftPose,
            ],
            [SamusPoseFamily.CompactAerial] =
            [
                SamusPoseId.NormalJumpAimDownRightPose,
                SamusPoseId.NormalJumpAimDownLeftPose,
                SamusPoseId.FallingAimDownRightPose,
                SamusPoseId.FallingAimDownLeftPose,
            ],
            [SamusPoseFamily.DrainedCrouch] =
            [
                SamusPoseId.DrainedCrouchingRightPose,
                SamusPoseId.DrainedCrouchingLeftPose,
            ],
            [SamusPoseFamily.DrainedStanding] =
            [
                SamusPoseId.DrainedStandingRightPose,
                SamusPoseId.DrainedStandingLeftPose,
            ],
            [SamusPoseFamily.DeathSequence] =
            [
                SamusPoseId.DeathSequenceRightPose,
                SamusPoseId.DeathSequenceLeftPose,
            ],
            [SamusPoseFamily.ShinesparkVertical] =
            [
                SamusPoseId.ShinesparkVerticalRightPose,
                SamusPoseId.ShinesparkVerticalLeftPose,
            ],
            [SamusPoseFamily.ShinesparkWindup] =
            [
                SamusPoseId.ShinesparkWindupRightPose,
                SamusPoseId.ShinesparkWindupLeftPose,
            ],
            [SamusPoseFamily.ChestCovered] = new SamusPoseId[1],
            [SamusPoseFamily.FramesSelectedDirectly] =
            [
                SamusPoseId.XrayingStandingRightPose,
                SamusPoseId.XrayingStandingLeftPose,
                SamusPoseId.XrayingCrouchingRightPose,
                SamusPoseId.XrayingCrouchingLeftPose,
                SamusPoseId.GrappleSwingRightPose,
                SamusPoseId.GrappleSwingLeftPose,
                SamusPoseId.CrystalFlashRightPose,
                SamusPoseId.CrystalFlashLeftPose,
                SamusPoseId.ForwardFacingPowerSuitPose,
                SamusPoseId.ForwardFacingSuitedPose,
            ],
            [SamusPoseFamily.TorizoSitDownBall] =
            [
                SamusPoseId.MorphBallGroundRightPose,
                SamusPoseId.MorphBallMovingRightPose,
                SamusPoseId.MorphBallMovingLeftPose,
                SamusPoseId.SpringBallGroundRightPose,
                SamusPoseId.SpringBallGroundLeftPose,
                SamusPoseId.SpringBallMovingRightPose,
                SamusPoseId.SpringBallMovingLeftPose,
            ],
            [SamusPoseFamily.JumpLaunch] =
            [
                SamusPoseId.NeutralJumpTransitionRightPose,
                SamusPoseId.NeutralJumpTransitionLeftPose,
                SamusPoseId.SpinJumpRightPose,
                SamusPoseId.SpinJumpLeftPose,
            ],
            [SamusPoseFamily.NeutralJumpTransition] =
            [
                SamusPoseId.NeutralJumpTransitionRightPose,
                SamusPoseId.NeutralJumpTransitionLeftPose,
            ],
            [SamusPoseFamily.NormalRun] =
            [
                SamusPoseId.MovingRightNormalPose,
                SamusPoseId.MovingLeftNormalPose,
            ],
            [SamusPoseFamily.AimUpWallStop] =
            [
                SamusPoseId.StandingAimUpRightPose,
                SamusPoseId.StandingAimUpLeftPose,
            ],
            [SamusPoseFamily.PlainGroundTurn] =
            [
                SamusPoseId.TurningRightToLeftPose,
                SamusPoseId.TurningLeftToRightPose,
            ],
            [SamusPoseFamily.PlainCrouchingTurn] =
            [
                SamusPoseId.TurningRightToLeftCrouchingPose,
                SamusPoseId.TurningLeftToRightCrouchingPose,
            ],
            [SamusPoseFamily.HeldInPlaceStandUp] =
            [
                SamusPoseId.DraygonHeldStandingUpLeftPose,
            ],
            [SamusPoseFamily.SpringBallJump] =
            [
                SamusPoseId.SpringBallJumpRightPose,
                SamusPoseId.SpringBallJumpLeftPose,
            ],
            [SamusPoseFamily.PlainCrouching] =
            [
                SamusPoseId.CrouchingRightPose,
                SamusPoseId.CrouchingLeftPose,
            ],
            [SamusPoseFamily.GrappleWallContact] =
            [
                SamusPoseId.GrappleWallContactLeftPose,
                SamusPoseId.GrappleWallContactRightPose,
            ],
            [SamusPoseFamily.MoonwalkAimUp] =
            [
                SamusPoseId.MoonwalkAimUpLeftPose,
                SamusPoseId.MoonwalkAimUpRightPose,
            ],
            [SamusPoseFamily.StationaryBall] =
            [
                SamusPoseId.MorphBallGroundRightPose,
                SamusPoseId.MorphBallGroundLeftPose,
                SamusPoseId.SpringBallGroundRightPose,
                SamusPoseId.SpringBallGroundLeftPose,
            ],
            [SamusPoseFamily.ChozoHandBall] =
            [
                SamusPoseId.MorphBallGroundRightPose,
                SamusPoseId.SpringBallGroundRightPose,
                SamusPoseId.SpringBallGroundLeftPose,
            ],
            [SamusPoseFamily.DamageBoostJumpLeft] =
            [
                SamusPoseId.NeutralJumpLeftPose,
                SamusPoseId.NormalJumpForwardLeftPose,
            ],
            [SamusPoseFamily.DamageBoostJumpRight] =
            [
                SamusPoseId.NeutralJumpRightPose,
                SamusPoseId.NormalJumpForwardRightPose,
            ],
            [SamusPoseFamily.PlainFallingOnly] =
            [
                SamusPoseId.FallingRightPose,
                SamusPoseId.FallingLeftPose,
            ],
            [SamusPoseFamily.GenericSpinJump] =
            [
                SamusPoseId.SpinJumpRightPose,
                SamusPoseId.SpinJumpLeftPose,
            ],
            [SamusPoseFamily.NeutralJump] =
            [
                SamusPoseId.NeutralJumpRightPose,
                SamusPoseId.NeutralJumpLeftPose,
            ],
            [SamusPoseFamily.NeutralStanding] =
            [
                SamusPoseId.FacingRightNormalPose,
                SamusPoseId.FacingLeftNormalPose,
            ],
            [SamusPoseFamily.PlainFalling] =
            [
                SamusPoseId.FallingRightPose,
                SamusPoseId.FallingLeftPose,
                SamusPoseId.FallingGunExtendedRightPose,
                SamusPoseId.FallingGunExtendedLeftPose,
            ],
            [SamusPoseFamily.GrappleSwing] =
            [
                SamusPoseId.GrappleSwingRightPose,
                SamusPoseId.GrappleSwingLeftPose,
            ],
            [SamusPoseFamily.DraygonGrabbedMoving] =
            [
                SamusPoseId.DraygonGrabbedMovingLeftPose,
                SamusPoseId.DraygonGrabbedMovingRightPose,
            ],
            // The extraction's refill families, read under the special movement: family C hides
            // the bottom half on the first two frames, as the crystal flash rises out of the ball;
            // no pose is known to hide it throughout.
            [SamusPoseFamily.FullEnergyRefillA] = [],
            [SamusPoseFamily.FullEnergyRefillC] =
            [
                SamusPoseId.CrystalFlashRightPose,
                SamusPoseId.CrystalFlashLeftPose,
            ],
        };
}

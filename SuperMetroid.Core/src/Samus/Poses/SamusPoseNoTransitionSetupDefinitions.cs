/*
 * Maps Samus pose identifiers to the setup to apply when no pose transition is found for them. The
 * whole file is one read-only table built once, when the static class is first used. Moving,
 * moonwalking, turning, Draygon-held, knocked-back, damage-boosting, morph-ball, spring-ball and
 * aiming poses each map to one of a small set of setups, such as stopping a run, stopping a turn
 * or lowering an aim. Left and right versions of a pose always share the same setup.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Samus.Poses;

internal static partial class SamusPoseNoTransitionSetupDefinitions
{
    /// <summary>
    /// The getter returns the same dictionary instance on every call. Entries use indexer syntax,
    /// so a repeated key would quietly overwrite the earlier value instead of throwing. A pose
    /// missing from the table makes the indexer throw KeyNotFoundException, while TryGetValue
    /// returns false. Related poses are split by situation. Standing, crouching and ran-into-wall
    /// aim poses use LowerGroundedAim, and falling aim poses use LowerAerialAim. Aimed crouching
    /// turns use AbandonAimedCrouchingTurn rather than StopTurn. Falling morph-ball poses use
    /// DecelerateFallingBall, but falling spring-ball poses use StopBall.
    /// </summary>
    internal static IReadOnlyDictionary<SamusPoseId, SamusNoTransitionSetup> Own { get; } =
        new Dictionary<SamusPoseId, SamusNoTransitionSetup>
        {
            [SamusPoseId.MovingRightNormalPose] = SamusNoTransitionSetup.StopRunning,
            [SamusPoseId.MovingLeftNormalPose] = SamusNoTransitionSetup.StopRunning,
            [SamusPoseId.MovingRightGunExtendedPose] = SamusNoTransitionSetup.StopAimedRunning,
            [SamusPoseId.MovingLeftGunExtendedPose] = SamusNoTransitionSetup.StopAimedRunning,
            [SamusPoseId.MoonwalkFacingLeftPose] = SamusNoTransitionSetup.StopMoonwalk,
            [SamusPoseId.MoonwalkFacingRightPose] = SamusNoTransitionSetup.StopMoonwalk,
            [SamusPoseId.MoonwalkAimUpLeftPose] = SamusNoTransitionSetup.StopMoonwalk,
            [SamusPoseId.MoonwalkAimUpRightPose] = SamusNoTransitionSetup.StopMoonwalk,
            [SamusPoseId.MoonwalkAimDownLeftPose] = SamusNoTransitionSetup.StopMoonwalk,
            [SamusPoseId.MoonwalkAimDownRightPose] = SamusNoTransitionSetup.StopMoonwalk,
            [SamusPoseId.RanIntoWallAimUpRightPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.RanIntoWallAimUpLeftPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.RanIntoWallAimDownRightPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.RanIntoWallAimDownLeftPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.TurningRightToLeftJumpPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningLeftToRightJumpPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.WallJumpRightPose] = SamusNoTransitionSetup.SpinFromWallJump,
            [SamusPoseId.WallJumpLeftPose] = SamusNoTransitionSetup.SpinFromWallJump,
            [SamusPoseId.DraygonGrabbedNeutralLeftPose] = SamusNoTransitionSetup.ReturnToNeutralDraygonHold,
            [SamusPoseId.DraygonGrabbedAimUpLeftPose] = SamusNoTransitionSetup.ReturnToNeutralDraygonHold,
            [SamusPoseId.DraygonGrabbedFiringLeftPose] = SamusNoTransitionSetup.ReturnToNeutralDraygonHold,
            [SamusPoseId.DraygonGrabbedAimDownLeftPose] = SamusNoTransitionSetup.ReturnToNeutralDraygonHold,
            [SamusPoseId.DraygonGrabbedMovingLeftPose] = SamusNoTransitionSetup.ReturnToNeutralDraygonHold,
            [SamusPoseId.DraygonGrabbedNeutralRightPose] = SamusNoTransitionSetup.ReturnToNeutralDraygonHold,
            [SamusPoseId.DraygonGrabbedAimUpRightPose] = SamusNoTransitionSetup.ReturnToNeutralDraygonHold,
            [SamusPoseId.DraygonGrabbedFiringRightPose] = SamusNoTransitionSetup.ReturnToNeutralDraygonHold,
            [SamusPoseId.DraygonGrabbedAimDownRightPose] = SamusNoTransitionSetup.ReturnToNeutralDraygonHold,
            [SamusPoseId.DraygonGrabbedMovingRightPose] = SamusNoTransitionSetup.ReturnToNeutralDraygonHold,
            [SamusPoseId.DamageBoostLeftPose] = SamusNoTransitionSetup.ReleaseDamageBoost,
            [SamusPoseId.DamageBoostRightPose] = SamusNoTransitionSetup.ReleaseDamageBoost,
            [SamusPoseId.KnockbackRightPose] = SamusNoTransitionSetup.StopKnockback,
            [SamusPoseId.KnockbackLeftPose] = SamusNoTransitionSetup.StopKnockback,
            [SamusPoseId.TurningRightToLeftFallingPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningLeftToRightFallingPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningRightToLeftJumpAimUpPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningLeftToRightJumpAimUpPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningRightToLeftJumpAimDownPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningLeftToRightJumpAimDownPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningRightToLeftFallingAimUpPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningLeftToRightFallingAimUpPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningRightToLeftFallingAimDownPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningLeftToRightFallingAimDownPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningRightToLeftJumpAimDiagonalUpPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningLeftToRightJumpAimDiagonalUpPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningRightToLeftFallingAimDiagonalUpPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.TurningLeftToRightFallingAimDiagonalUpPose] = SamusNoTransitionSetup.StopTurn,
            [SamusPoseId.MorphBallGroundRightPose] = SamusNoTransitionSetup.StopBall,
            [SamusPoseId.MorphBallMovingRightPose] = SamusNoTransitionSetup.StopRollingBall,
            [SamusPoseId.MorphBallMovingLeftPose] = SamusNoTransitionSetup.StopRollingBall,
            [SamusPoseId.MorphBallFallingRightPose] = SamusNoTransitionSetup.DecelerateFallingBall,
            [SamusPoseId.MorphBallFallingLeftPose] = SamusNoTransitionSetup.DecelerateFallingBall,
            [SamusPoseId.MorphBallGroundLeftPose] = SamusNoTransitionSetup.StopBall,
            [SamusPoseId.SpringBallGroundRightPose] = SamusNoTransitionSetup.StopBall,
            [SamusPoseId.SpringBallGroundLeftPose] = SamusNoTransitionSetup.StopBall,
            [SamusPoseId.SpringBallMovingRightPose] = SamusNoTransitionSetup.StopRollingBall,
            [SamusPoseId.SpringBallMovingLeftPose] = SamusNoTransitionSetup.StopRollingBall,
            [SamusPoseId.SpringBallFallingRightPose] = SamusNoTransitionSetup.StopBall,
            [SamusPoseId.SpringBallFallingLeftPose] = SamusNoTransitionSetup.StopBall,
            [SamusPoseId.SpringBallJumpRightPose] = SamusNoTransitionSetup.StopBall,
            [SamusPoseId.SpringBallJumpLeftPose] = SamusNoTransitionSetup.StopBall,
            [SamusPoseId.StandingAimUpRightPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.StandingAimUpLeftPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.StandingAimDiagonalUpRightPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.StandingAimDiagonalUpLeftPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.StandingAimDiagonalDownRightPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.StandingAimDiagonalDownLeftPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.RunningAimDiagonalUpRightPose] = SamusNoTransitionSetup.StopAimedRunning,
            [SamusPoseId.RunningAimDiagonalUpLeftPose] = SamusNoTransitionSetup.StopAimedRunning,
            [SamusPoseId.RunningAimDiagonalDownRightPose] = SamusNoTransitionSetup.StopAimedRunning,
            [SamusPoseId.RunningAimDiagonalDownLeftPose] = SamusNoTransitionSetup.StopAimedRunning,
            [SamusPoseId.FallingAimUpRightPose] = SamusNoTransitionSetup.LowerAerialAim,
            [SamusPoseId.FallingAimUpLeftPose] = SamusNoTransitionSetup.LowerAerialAim,
            [SamusPoseId.FallingAimDownRightPose] = SamusNoTransitionSetup.LowerAerialAim,
            [SamusPoseId.FallingAimDownLeftPose] = SamusNoTransitionSetup.LowerAerialAim,
            [SamusPoseId.FallingAimDiagonalUpRightPose] = SamusNoTransitionSetup.LowerAerialAim,
            [SamusPoseId.FallingAimDiagonalUpLeftPose] = SamusNoTransitionSetup.LowerAerialAim,
            [SamusPoseId.FallingAimDiagonalDownRightPose] = SamusNoTransitionSetup.LowerAerialAim,
            [SamusPoseId.FallingAimDiagonalDownLeftPose] = SamusNoTransitionSetup.LowerAerialAim,
            [SamusPoseId.CrouchingAimDiagonalUpRightPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.CrouchingAimDiagonalUpLeftPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.CrouchingAimDiagonalDownRightPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.CrouchingAimDiagonalDownLeftPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.CrouchingAimUpRightPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.CrouchingAimUpLeftPose] = SamusNoTransitionSetup.LowerGroundedAim,
            [SamusPoseId.TurningRightToLeftCrouchingAimUpPose] = SamusNoTransitionSetup.AbandonAimedCrouchingTurn,
            [SamusPoseId.TurningLeftToRightCrouchingAimUpPose] = SamusNoTransitionSetup.AbandonAimedCrouchingTurn,
            [SamusPoseId.TurningRightToLeftCrouchingAimDiagonalDownPose] = SamusNoTransitionSetup.AbandonAimedCrouchingTurn,
            [SamusPoseId.TurningLeftToRightCrouchingAimDiagonalDownPose] = SamusNoTransitionSetup.AbandonAimedCrouchingTurn,
            [SamusPoseId.TurningRightToLeftCrouchingAimDiagonalUpPose] = SamusNoTransitionSetup.AbandonAimedCrouchingTurn,
            [SamusPoseId.TurningLeftToRightCrouchingAimDiagonalUpPose] = SamusNoTransitionSetup.AbandonAimedCrouchingTurn
        };
}

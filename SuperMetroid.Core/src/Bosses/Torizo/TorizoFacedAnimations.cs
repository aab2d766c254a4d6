/*
 * Maps each body segment of Bombs Torizo's faced states to the beat array it plays, built once
 * when the class is initialized, using the helper methods that build beats. Segments link to each
 * other through the TorizoAnimation values they are given: a jump runs JumpingOff, then Falling,
 * then Landing or LandingBackward, and each walking step names the explosive swipe its interrupt
 * leads to. Right-facing entries use the same helpers with TorizoSide.Right, where the far foot is
 * the left one rather than the right.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

// Per-segment animation scripts for Bombs Torizo's faced states.
namespace SuperMetroid.Core.Bosses.Torizo;

internal static partial class TorizoFacedAnimations
{
    /// <summary>
    /// This is an index initializer, so a key written twice keeps the later array instead of
    /// throwing. A traced example: FacingLeftJumpingBackwardToLeftFoot lands in
    /// FacingLeftFallingBackwardToLeftFoot, which lands in FacingLeftLandingBackwardOnLeftFoot.
    /// That segment picks the faceless right-leg walk or the golden landed pose, then spewing or
    /// sonic booms, both with the left foot forward. Each walking step's swipe uses the opposite
    /// foot, so FacingLeftWalkingRightLegMoving interrupts into
    /// FacingLeftExplosiveSwipeLeftFootForward. Turning and TurningQuickly differ only in holding
    /// TorizoFacingViewer for 24 or for 8.
    /// </summary>
    internal static Dictionary<TorizoBodySegment, AnimationBeat<EnemyFrameId, TorizoCue>[]> Segments { get; } = new()
    {
        [TorizoBodySegment.Turning] = new[]
        {
            TorizoAnimationSteps.Cue(new TorizoCue.SetPhase(TorizoPhase.Falling)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.SetTurningAround)),
            TorizoAnimationSteps.Show(EnemyFrameId.TorizoFacingViewer, 24),
        },

        // Spewing Chozo orbs, and walking on afterwards.
        [TorizoBodySegment.FacingLeftSpewingChozoOrbsRightFootForward] = BombSpewing(TorizoSide.Left.FarFootForward),
        [TorizoBodySegment.FacingLeftSpewingChozoOrbsRightFootForwardEnd] = BombSpewingEnd(TorizoSide.Left.FarFootForward, TorizoAnimation.FacingLeftWalkingLeftLegMoving),
        [TorizoBodySegment.FacingLeftSpewingChozoOrbsLeftFootForward] = BombSpewing(TorizoSide.Left.NearFootForward),
        [TorizoBodySegment.FacingLeftSpewingChozoOrbsLeftFootForwardEnd] = BombSpewingEnd(TorizoSide.Left.NearFootForward, TorizoAnimation.FacingLeftWalkingRightLegMoving),

        // Standing up to throw sonic booms, throwing them, and walking on.
        [TorizoBodySegment.StandingToThrowSonicBooms] = new[]
        {
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.StartStanding)),
        },
        [TorizoBodySegment.FacingLeftSonicBoomsRightFootForwardThrowing] = BombSonicBooms(TorizoSide.Left.FarFootForward),
        [TorizoBodySegment.FacingLeftSonicBoomsRightFootForwardEnd] = TorizoAnimationSteps.WalkingOn(TorizoAnimation.FacingLeftWalkingLeftLegMoving),
        [TorizoBodySegment.FacingLeftSonicBoomsLeftFootForwardThrowing] = BombSonicBooms(TorizoSide.Left.NearFootForward),
        [TorizoBodySegment.FacingLeftSonicBoomsLeftFootForwardEnd] = TorizoAnimationSteps.WalkingOn(TorizoAnimation.FacingLeftWalkingRightLegMoving),

        // The explosive swipe.
        [TorizoBodySegment.FacingLeftExplosiveSwipeRightFootForward] = ExplosiveSwipe(TorizoSide.Left.FarFootForward),
        [TorizoBodySegment.FacingLeftExplosiveSwipeLeftFootForward] = ExplosiveSwipe(TorizoSide.Left.NearFootForward),

        // Jumping forward: jumping off, falling, then landing.
        [TorizoBodySegment.FacingLeftJumpingForward] = JumpingOff(TorizoSide.Left, TorizoAnimation.FacingLeftFalling),
        [TorizoBodySegment.FacingLeftFalling] = Falling(TorizoAnimation.FacingLeftLanding),
        [TorizoBodySegment.FacingLeftLanding] = Landing(
            TorizoAnimation.FacingLeftFacelessWalkingLeftLegMoving,
            TorizoAnimation.GoldenWalkingLeftLeftLegMoving),

        // Jumping backward onto one foot, then choosing a bomb attack after landing.
        [TorizoBodySegment.FacingLeftJumpingBackwardToLeftFoot] = JumpingOff(TorizoSide.Left, TorizoAnimation.FacingLeftFallingBackwardToLeftFoot),
        [TorizoBodySegment.FacingLeftFallingBackwardToLeftFoot] = Falling(TorizoAnimation.FacingLeftLandingBackwardOnLeftFoot),
        [TorizoBodySegment.FacingLeftLandingBackwardOnLeftFoot] = LandingBackward(
            TorizoAnimation.FacingLeftFacelessWalkingRightLegMoving,
            TorizoAnimation.GoldenFacingLeftLandedBackwardOnLeftFoot,
            TorizoAnimation.FacingLeftSpewingChozoOrbsLeftFootForward,
            TorizoAnimation.FacingLeftSonicBoomsLeftFootForward),
        [TorizoBodySegment.FacingLeftJumpingBackwardToRightFoot] = JumpingOff(TorizoSide.Left, TorizoAnimation.FacingLeftFallingBackwardToRightFoot),
        [TorizoBodySegment.FacingLeftFallingBackwardToRightFoot] = Falling(TorizoAnimation.FacingLeftLandingBackwardOnRightFoot),
        [TorizoBodySegment.FacingLeftLandingBackwardOnRightFoot] = LandingBackward(
            TorizoAnimation.FacingLeftFacelessWalkingLeftLegMoving,
            TorizoAnimation.GoldenFacingLeftLandedBackwardOnRightFoot,
            TorizoAnimation.FacingLeftSpewingChozoOrbsRightFootForward,
            TorizoAnimation.FacingLeftSonicBoomsRightFootForward),

        // Turning quickly, and the walking cycles.
        [TorizoBodySegment.TurningQuickly] = new[]
        {
            TorizoAnimationSteps.Cue(new TorizoCue.SetPhase(TorizoPhase.Falling)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.SetTurningAround)),
            TorizoAnimationSteps.Show(EnemyFrameId.TorizoFacingViewer, 8),
        },
        [TorizoBodySegment.FacingLeftFacelessWalkingRightLegMoving] =
            FacelessStep(TorizoSide.Left, TorizoSide.Left.FarLegStep, TorizoAnimation.FacingLeftExplosiveSwipeLeftFootForward),
        [TorizoBodySegment.FacingLeftFacelessWalkingLeftLegMoving] =
            FacelessStep(TorizoSide.Left, TorizoSide.Left.NearLegStep, TorizoAnimation.FacingLeftExplosiveSwipeRightFootForward),

        [TorizoBodySegment.FacingLeftWalkingRightLegMoving] =
            BombStep(TorizoSide.Left, TorizoSide.Left.FarLegStep, TorizoAnimation.FacingLeftExplosiveSwipeLeftFootForward, beforeLastPace: []),
        [TorizoBodySegment.FacingLeftWalkingLeftLegMoving] =
            BombStep(TorizoSide.Left, TorizoSide.Left.NearLegStep, TorizoAnimation.FacingLeftExplosiveSwipeRightFootForward, beforeLastPace: []),

        [TorizoBodySegment.FacingLeftRising] = Rising(TorizoSide.Left),
        [TorizoBodySegment.FacingLeftFallingPose] = FallingPose(TorizoSide.Left),

        // The Chozo orb burst and the pause after it.
        [TorizoBodySegment.BombChozoOrbBurst] = new[]
        {
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.SpawnBombTorizoChozoOrbs)),
            TorizoAnimationSteps.Wait(16),
        },

        // The mirror images of everything above.
        [TorizoBodySegment.FacingRightSpewingChozoOrbsLeftFootForward] = BombSpewing(TorizoSide.Right.FarFootForward),
        [TorizoBodySegment.FacingRightSpewingChozoOrbsLeftFootForwardEnd] = BombSpewingEnd(TorizoSide.Right.FarFootForward, TorizoAnimation.FacingRightWalkingRightLegMoving),
        [TorizoBodySegment.FacingRightSpewingChozoOrbsRightFootForward] = BombSpewing(TorizoSide.Right.NearFootForward),
        [TorizoBodySegment.FacingRightSpewingChozoOrbsRightFootForwardEnd] = BombSpewingEnd(TorizoSide.Right.NearFootForward, TorizoAnimation.FacingRightWalkingLeftLegMoving),
        [TorizoBodySegment.FacingRightSonicBoomsLeftFootForwardThrowing] = BombSonicBooms(TorizoSide.Right.FarFootForward),
        [TorizoBodySegment.FacingRightSonicBoomsLeftFootForwardEnd] = TorizoAnimationSteps.WalkingOn(TorizoAnimation.FacingRightWalkingRightLegMoving),
        [TorizoBodySegment.FacingRightSonicBoomsRightFootForwardThrowing] = BombSonicBooms(TorizoSide.Right.NearFootForward),
        [TorizoBodySegment.FacingRightSonicBoomsRightFootForwardEnd] = TorizoAnimationSteps.WalkingOn(TorizoAnimation.FacingRightWalkingLeftLegMoving),
        [TorizoBodySegment.FacingRightExplosiveSwipeLeftFootForward] = ExplosiveSwipe(TorizoSide.Right.FarFootForward),
        [TorizoBodySegment.FacingRightExplosiveSwipeRightFootForward] = ExplosiveSwipe(TorizoSide.Right.NearFootForward),
        [TorizoBodySegment.FacingRightJumpingForward] = JumpingOff(TorizoSide.Right, TorizoAnimation.FacingRightFalling),
        [TorizoBodySegment.FacingRightFalling] = Falling(TorizoAnimation.FacingRightLanding),
        [TorizoBodySegment.FacingRightLanding] = Landing(
            TorizoAnimation.FacingRightFacelessWalkingRightLegMoving,
            TorizoAnimation.GoldenWalkingRightRightLegMoving),
        [TorizoBodySegment.FacingRightJumpingBackwardToRightFoot] = JumpingOff(TorizoSide.Right, TorizoAnimation.FacingRightFallingBackwardToRightFoot),
        [TorizoBodySegment.FacingRightFallingBackwardToRightFoot] = Falling(TorizoAnimation.FacingRightLandingBackwardOnRightFoot),
        [TorizoBodySegment.FacingRightLandingBackwardOnRightFoot] = LandingBackward(
            TorizoAnimation.FacingRightFacelessWalkingLeftLegMoving,
            TorizoAnimation.GoldenFacingRightLandedBackwardOnRightFoot,
            TorizoAnimation.FacingRightSpewingChozoOrbsRightFootForward,
            TorizoAnimation.FacingRightSonicBoomsRightFootForward),
        [TorizoBodySegment.FacingRightJumpingBackwardToLeftFoot] = JumpingOff(TorizoSide.Right, TorizoAnimation.FacingRightFallingBackwardToLeftFoot),
        [TorizoBodySegment.FacingRightFallingBackwardToLeftFoot] = Falling(TorizoAnimation.FacingRightLandingBackwardOnLeftFoot),
        [TorizoBodySegment.FacingRightLandingBackwardOnLeftFoot] = LandingBackward(
            TorizoAnimation.FacingRightFacelessWalkingRightLegMoving,
            TorizoAnimation.GoldenFacingRightLandedBackwardOnLeftFoot,
            TorizoAnimation.FacingRightSpewingChozoOrbsLeftFootForward,
            TorizoAnimation.FacingRightSonicBoomsLeftFootForward),
        [TorizoBodySegment.FacingRightFacelessWalkingLeftLegMoving] =
            FacelessStep(TorizoSide.Right, TorizoSide.Right.FarLegStep, TorizoAnimation.FacingRightExplosiveSwipeRightFootForward),
        [TorizoBodySegment.FacingRightFacelessWalkingRightLegMoving] =
            FacelessStep(TorizoSide.Right, TorizoSide.Right.NearLegStep, TorizoAnimation.FacingRightExplosiveSwipeLeftFootForward),
        [TorizoBodySegment.FacingRightWalkingLeftLegMoving] =
            BombStep(TorizoSide.Right, TorizoSide.Right.FarLegStep, TorizoAnimation.FacingRightExplosiveSwipeRightFootForward, BombJumpingBack),
        [TorizoBodySegment.FacingRightWalkingRightLegMoving] =
            BombStep(TorizoSide.Right, TorizoSide.Right.NearLegStep, TorizoAnimation.FacingRightExplosiveSwipeLeftFootForward, beforeLastPace: []),
        [TorizoBodySegment.FacingRightRising] = Rising(TorizoSide.Right),
        [TorizoBodySegment.FacingRightFallingPose] = FallingPose(TorizoSide.Right),
    };
}

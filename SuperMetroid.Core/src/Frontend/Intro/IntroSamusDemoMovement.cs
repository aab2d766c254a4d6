/*
 * Advances Samus by one frame of the intro demo while she runs or stands facing left. It first
 * looks up an input-driven pose transition. When the lookup defers to pose definitions, it works
 * out a fallback pose instead. It then runs the pose's movement, which fills a fresh control
 * frame, and animates her on the flashback ground. Finally it settles the pose, and the order of
 * checks matters: a ran-into-wall change comes first, then the input transition, then the
 * no-transition setup.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Steps Samus through the intro demo while she runs or stands facing left: pose transitions,
/// movement through terrain, animation and the ran-into-wall check.
/// </summary>
internal static partial class IntroSamusDemoMovement
{
	public static void StepGroundedLeft(
		PlainTerrain terrain,
		SamusState samus,
		Input.GameplayAction heldInput,
		Input.GameplayAction newlyPressedInput,
		int frameCounter,
		SharedRandom random)
	{
		SamusPoseTransitionLookup transitionLookup = SamusPoseInputTransitions.Lookup(
			samus.Pose,
			heldInput,
			newlyPressedInput);
		SamusPoseTransition? inputTransition = transitionLookup.Transition;
		SamusPoseId? fallbackPose = null;
		// A running pose with base speed keeps its pose. Otherwise it takes the no-input pose; a
		// standing pose only gets a fallback when that no-input pose differs from the current one.
		if (transitionLookup.UsesPoseDefinitionFallback)
		{
			if (SamusPoseMetadata.IsLeftFacingRunningPose(samus.Pose))
			{
				SamusPoseId nextPose = samus.HorizontalSpeed.HasBaseSpeed
					? samus.Pose
					: SamusPoseMetadata.ReadNoInputPose(samus).From(samus.Pose);
				fallbackPose = nextPose;
			}
			else if (SamusPoseMetadata.IsLeftFacingStandingPose(samus.Pose))
			{
				SamusNoInputPose landing = SamusPoseMetadata.ReadNoInputPose(samus);
				if (landing.From(samus.Pose) is var landedPose && landedPose != samus.Pose)
					fallbackPose = landedPose;
			}
		}

		// The pose and movement type are captured before movement and animation, which may change
		// them, because the later setups work from the pre-frame state.
		SamusPoseId previousPose = samus.Pose;
		SamusMovementType movement = SamusPoseMetadata.ReadMovementType(samus);

		var control = new SamusControlFrame();
		SamusPoseMovementRun.Step(
			SamusPoseMetadata.ReadMovementType(samus.Pose),
			new SamusPoseMovementRun(
				samus,
				terrain,
				control,
				heldInput,
				newlyPressedInput,
				frameCounter,
				SamusElevatorFooting.Of(Enemies.Elevator.ElevatorActorStatus.Inactive)));

		// The wall check below relies on whether horizontal movement collided this frame; no
		// grounded movement counts as no collision.
		bool horizontalCollided = control.GroundedMovement?.Horizontal.Collided == true;
		SamusPresentation.Animate(
			samus,
			new SamusAnimationStep
			{
				Ground = Core.Frontend.Intro.IntroCinematicDefinitions.Flashback.Ground,
				ControllerInput = heldInput,
				FrameCounter = frameCounter,
				Random = random
			});

		SamusPoseId? prospectivePose = inputTransition?.ProspectivePose ?? fallbackPose;

		SamusPoseId? wallPose = SamusGroundedPoseTransitions.CheckProspectiveRunningPoseForWall(
			samus,
			terrain,
			prospectivePose,
			horizontalCollided);
		if (wallPose is { } wallDestination)
		{
			SamusGroundedPoseTransitions.ApplyRanIntoWallPoseChange(samus, wallDestination);
			samus.CommitPoseHistory();
			return;
		}

		var poseSteps = new SamusPoseSetupSteps(heldInput, newlyPressedInput, frameCounter);
		if (inputTransition is { } transition)
		{
			// A transition back to the current pose skips setup but still commits pose history.
			if (transition.ProspectivePose != previousPose)
				transition.Setup.Apply(poseSteps, control, samus, transition.ProspectivePose, terrain);
			samus.CommitPoseHistory();
			return;
		}

		SamusNoTransitionSetups.For(previousPose, movement).Apply(
			poseSteps,
			control,
			samus,
			previousPose,
			fallbackPose);
		// Without an input transition or a fallback pose, pose history is left uncommitted.
		if (fallbackPose is not null)
			samus.CommitPoseHistory();
	}
}

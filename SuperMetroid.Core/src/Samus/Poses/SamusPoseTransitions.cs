/*
 * Applies Samus's pose changes when she walks off a floor, lands from the air, or commits a cued
 * animation pose. Transitions that take a terrain run the new pose through
 * ResolveLargerPoseCollision. An Accepted result shifts her vertically by the returned adjustment
 * and changes pose, and a CrouchFallback result restores from the previous pose instead. Accepted
 * landings share SettleAcceptedLanding, which resets horizontal acceleration and vertical motion,
 * while StandingPoseInitialFrame picks where a standing landing's animation begins. All state
 * lives on the passed SamusState.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Poses;

[StateGraph]
internal static partial class SamusPoseTransitions
{
    /// <summary>
    /// Switches Samus to the falling pose for her facing only when that pose fits the terrain; any
    /// outcome other than Accepted or CrouchFallback leaves her pose and motion untouched.
    /// </summary>
    public static void ApplyWalkedOffFloorTransition(SamusState samus, SamusTerrain terrain, int frameCounter)
    {
        Ensure.NotNull(terrain, nameof(terrain));

        SamusPoseId fallingPose = SelectFallingPoseForCurrentAim(samus);
        // Captured before resolution so the crouch fallback can restore from the pose Samus had
        // before this call.
        SamusPoseId previousPose = samus.Pose;
        LargerPoseCollisionOutcome outcome = samus.ResolveLargerPoseCollision(terrain, fallingPose, frameCounter, out int collisionAdjustment);
        switch (outcome)
        {
            case LargerPoseCollisionOutcome.Accepted:
                // The adjustment is vertical only and is applied before ChangePose, so the falling
                // pose starts at the collision-corrected position.
                samus.Kinematics.Position += new Offset16<RoomPixels>(0, collisionAdjustment);
                if (!samus.Kinematics.VerticalVelocity.IsRising)
                {
                    // Leaving ground through blue/yellow bounce keeps that surface's perpendicular speed; otherwise settle.
                    samus.MorphBallBounceState = null;
                    samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.FallFromRest;
                }

                SamusAerialMovement.ConfigureEnvironmentGravity(samus);

                SamusAerialPoseTransitions.InitializeOrdinaryAerialAcceleration(samus);
                samus.ChangePose(fallingPose);
                break;

            case LargerPoseCollisionOutcome.CrouchFallback:
                samus.ApplyPoseChangeCollisionCrouchFallback(previousPose);
                break;
        }
    }

    /// <summary>
    /// Any facing other than Left, including one with no direction, selects the right-facing
    /// falling pose.
    /// </summary>
    private static SamusPoseId SelectFallingPoseForCurrentAim(SamusState samus)
        => SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left)
            ? SamusPoseId.FallingLeftPose
            : SamusPoseId.FallingRightPose;

    /// <summary>
    /// Lands without a terrain check, so the only correction is for height growth. Settling runs
    /// before ChangePose here, and collision radii are refreshed last so they match the landing
    /// pose.
    /// </summary>
    public static void ApplyAerialLanding(SamusState samus, SamusPoseAim.ISteady sourceAim, bool wasSpinning, GameplayAction controllerInput)
    {
        SamusPoseId sourcePose = samus.Pose;
        bool leavingScrewAttack = SamusPoseMetadata.IsScrewAttackPose(sourcePose);
        SamusPoseId landingPose = SelectAerialLandingPose(samus, sourceAim, wasSpinning, controllerInput);

        int sourceHeight = samus.Kinematics.Radius.Y;
        int landingHeight = SamusPoseMetadata.ReadPoseYRadius(landingPose);
        // Example: a source Y radius of 10 and a landing radius of 16 moves Samus up 6 pixels so
        // her bottom edge stays put; a shorter landing pose causes no shift.
        if (landingHeight > sourceHeight)
        {
            samus.Kinematics.Position -= new Offset16<RoomPixels>(0, landingHeight - sourceHeight);
        }

        SettleAcceptedLanding(samus, leavingScrewAttack);
        samus.ChangePose(landingPose, StandingPoseInitialFrame(sourcePose, landingPose));
        SamusPoseMetadata.RefreshCollisionRadii(samus);
    }

    /// <summary>
    /// Terrain-checked landing: settling happens only after an Accepted pose change. A screw-attack
    /// pose still triggers the suit shade step on other outcomes, so that effect appears whether or
    /// not the landing pose fit.
    /// </summary>
    public static void ApplyAerialLandingInRoom(SamusState samus, SamusPoseAim.ISteady sourceAim, SamusTerrain terrain, bool wasSpinning, GameplayAction controllerInput, int frameCounter)
    {
        Ensure.NotNull(terrain, nameof(terrain));

        SamusPoseId previousPose = samus.Pose;
        bool leavingScrewAttack = SamusPoseMetadata.IsScrewAttackPose(previousPose);
        SamusPoseId landingPose = SelectAerialLandingPose(samus, sourceAim, wasSpinning, controllerInput);
        LargerPoseCollisionOutcome outcome = samus.ResolveLargerPoseCollision(terrain, landingPose, frameCounter, out int collisionAdjustment);

        switch (outcome)
        {
            case LargerPoseCollisionOutcome.Accepted:
                samus.Kinematics.Position += new Offset16<RoomPixels>(0, collisionAdjustment);
                samus.ChangePose(landingPose, StandingPoseInitialFrame(previousPose, landingPose));
                break;

            case LargerPoseCollisionOutcome.CrouchFallback:
                samus.ApplyPoseChangeCollisionCrouchFallback(previousPose);
                break;
        }

        if (outcome == LargerPoseCollisionOutcome.Accepted)
        {
            SettleAcceptedLanding(samus, leavingScrewAttack);
        }
        else if (leavingScrewAttack)
        {
            samus.HorizontalSpeed.ShowSuitShadeAtColourStep();
        }
    }

    internal static SamusAnimationFrame StandingPoseInitialFrame(SamusPoseId sourcePose, SamusPoseId targetPose)
    {
        // Aiming straight up both before and after landing in a standing pose continues one frame past the animation start.
        bool heldDirectionAcrossLanding = SamusPoseMetadata.ReadMovementType(targetPose) == SamusMovementType.Standing
            && SamusPoseMetadata.ReadAim(sourcePose).AimsStraightUp
            && SamusPoseMetadata.ReadAim(targetPose).AimsStraightUp;
        // Any other pair, including a target whose movement type is not Standing, starts at the
        // animation's Start frame.
        return heldDirectionAcrossLanding
            ? SamusAnimationDelays.AnimationForPose(targetPose).AfterStart
            : SamusAnimationDelays.AnimationForPose(targetPose).Start;
    }
    /// <summary>
    /// The spinning flag overrides aim and input entirely; otherwise the source aim picks the
    /// landing pose from facing and whether Shoot is held.
    /// </summary>
    private static SamusPoseId SelectAerialLandingPose(SamusState samus, SamusPoseAim.ISteady sourceAim, bool wasSpinning, GameplayAction controllerInput)
    {
        bool facingLeft = SamusPoseMetadata.ReadFacingDirection(samus) == SamusFacingDirection.Left;
        if (wasSpinning)
        {
            return facingLeft ? SamusPoseId.SpinLandingLeftPose : SamusPoseId.SpinLandingRightPose;
        }
        HorizontalDirection direction = facingLeft
            ? HorizontalDirection.Left
            : HorizontalDirection.Right;
        // Shoot is tested as a single bit, so other buttons held at the same time do not change
        // the result.
        return sourceAim.Landing(direction, (controllerInput & GameplayAction.Shoot) != 0);
    }

    private static void SettleAcceptedLanding(SamusState samus, bool leavingScrewAttack)
    {
        // While input is locked, no auto-jump is installed; the speed and velocity resets below
        // still apply.
        if (!samus.Control.InputLocked)
        {
            samus.InputSnapshot.AutoJump.Install();
        }

        samus.HorizontalSpeed.AccelerationMode = SamusAccelerationMode.Accelerating;
        samus.HorizontalSpeed.BaseSpeed = default;
        samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Still;
        if (leavingScrewAttack)
        {
            samus.HorizontalSpeed.ShowSuitShadeAtColourStep();
        }
    }

    /// <summary>
    /// Always targets a spin landing pose regardless of aim, reading facing from the current pose
    /// rather than from Samus, and never triggers the screw-attack suit shade.
    /// </summary>
    public static void ApplyCompactAerialLanding(SamusState samus, SamusTerrain terrain, int frameCounter)
    {
        Ensure.NotNull(terrain, nameof(terrain));

        SamusPoseId previousPose = samus.Pose;
        SamusPoseId landingPose = SamusPoseMetadata.IsFacingLeft(samus.Pose)
            ? SamusPoseId.SpinLandingLeftPose
            : SamusPoseId.SpinLandingRightPose;
        LargerPoseCollisionOutcome outcome = samus.ResolveLargerPoseCollision(terrain, landingPose, frameCounter, out int collisionAdjustment);

        switch (outcome)
        {
            case LargerPoseCollisionOutcome.Accepted:
                samus.Kinematics.Position += new Offset16<RoomPixels>(0, collisionAdjustment);
                samus.ChangePose(landingPose);
                break;

            case LargerPoseCollisionOutcome.CrouchFallback:
                samus.ApplyPoseChangeCollisionCrouchFallback(previousPose);
                break;
        }

        if (outcome == LargerPoseCollisionOutcome.Accepted)
        {
            SettleAcceptedLanding(samus, leavingScrewAttack: false);
        }
    }

    /// <summary>
    /// Returns false and changes nothing when no named pose is cued. If a shinespark windup begins,
    /// the ordinary pose commit is skipped, but the drained release, bounce clearing and extra
    /// delay below still run.
    /// </summary>
    public static bool ApplyPendingAnimationTransition(SamusState samus)
    {
        if (samus.CuePose.Named is not SamusPoseId nextPose)
        {
            return false;
        }

        // Read before any pose change so the delay is added to the frame timer after the new pose
        // is in place.
        int extraDelay = samus.ExtraAnimationDelay;
        // A moonwalk turn into a generic spin jump re-selects the equipped spin pose from its first frame.
        bool keepsAttackFrameStrip = SamusPoseMetadata.IsMoonwalkTurnToSpinJumpPose(samus.Pose) && SamusPoseTraits.IsIn(nextPose, SamusPoseFamily.GenericSpinJump);
        // Kept so the drained check below tests the pose being left, not the one just committed.
        SamusPoseId previousPose = samus.Pose;
        SamusMovementType previousMovementType = SamusPoseMetadata.ReadMovementType(previousPose);
        if (!SamusAerialPoseTransitions.TryBeginShinesparkWindup(samus, nextPose, previousMovementType))
        {
            SamusPoseId committedPose = keepsAttackFrameStrip
                ? SamusAerialPoseTransitions.SelectEquippedSpinPose(
                    samus,
                    SamusPoseMetadata.ReadFacingDirection(nextPose),
                    SpinPoseStart.FirstFrame)
                : nextPose;
            SamusMovementType movementType = SamusPoseMetadata.ReadMovementType(committedPose);
            // Only jumping and falling movement types reset aerial acceleration; other committed
            // poses keep their current acceleration.
            if (movementType == SamusMovementType.NormalJumping || movementType == SamusMovementType.Falling)
            {
                SamusAerialPoseTransitions.InitializeOrdinaryAerialAcceleration(samus);
            }

            SamusGroundedPoseTransitions.ApplySimpleGroundedPoseChange(samus, committedPose);
        }

        if (SamusPoseMetadata.IsDrainedPose(previousPose))
        {
            samus.Drained.CompleteRelease();
        }

        samus.MorphBallBounceState = null;
        // Example: an extra delay of 2 adds two frames to the current animation frame timer.
        samus.AnimationFrameTimer = samus.AnimationFrameTimer.AddFrames(extraDelay);
        return true;
    }
}

/*
 * Applies Samus's posture changes: standing from a crouch, the crouch jump, crouching, morphing
 * and unmorphing, Draygon's release, bomb-jump falls, ball landings and walking off ledges in a
 * ball. Transitions to a larger pose share one pattern. ResolveLargerPoseCollision is checked for
 * the target pose. On NoCollision, Y is shifted by the returned resolution and the pose changes.
 * On CrouchFallback, the fallback is applied from the source pose. Any other outcome leaves her as
 * she was. Transitions to a smaller pose instead refresh collision radii for the target, probe a
 * short fixed move down, and take the accepted whole pixels. Ball landings step a bounce state
 * from none through a first and a second bounce to settling.
 */
namespace SuperMetroid.Core.Samus.Poses;

using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

internal static partial class SamusPosturePoseTransitions
{
    public static void ApplyDirectCrouchToStandingTransition(
        SamusState samus,
        SamusTerrain terrain,
        SamusPoseId targetPose,
        int frameCounter)
    {
        Ensure.NotNull(terrain, nameof(terrain));
        // Read before the collision check, so the crouch fallback gets the pose she held when the
        // transition began.
        SamusPoseId sourcePose = samus.Pose;
        LargerPoseCollisionOutcome outcome =
            samus.ResolveLargerPoseCollision(terrain, targetPose, frameCounter, out
                int collisionResolution);
        switch (outcome)
        {
            case LargerPoseCollisionOutcome.NoCollision:
                break;
            case LargerPoseCollisionOutcome.CrouchFallback:
                samus.ApplyPoseChangeCollisionCrouchFallback(sourcePose);
                // The fallback has already placed her, so the target pose is not applied.
                return;
            default:
                // Any outcome other than NoCollision or CrouchFallback cancels the transition and
                // leaves position and pose untouched.
                return;
        }

        // The resolution is a whole-pixel vertical offset from the collision check, letting the
        // larger pose fit before it takes effect.
        samus.Kinematics.Position += new Offset16<RoomPixels>(0, collisionResolution);
        samus.ChangePose(targetPose);
    }

    public static void ApplyCrouchJumpTransition(
        SamusState samus,
        SamusTerrain terrain,
        SamusPoseId targetPose,
        int frameCounter)
    {
        Ensure.NotNull(terrain, nameof(terrain));
        SamusPoseId sourcePose = samus.Pose;
        LargerPoseCollisionOutcome outcome =
            samus.ResolveLargerPoseCollision(terrain, targetPose, frameCounter, out
                int collisionResolution);
        switch (outcome)
        {
            case LargerPoseCollisionOutcome.NoCollision:
                break;
            case LargerPoseCollisionOutcome.CrouchFallback:
                samus.ApplyPoseChangeCollisionCrouchFallback(sourcePose);
                return;
            default:
                return;
        }

        samus.Kinematics.Position += new Offset16<RoomPixels>(0, collisionResolution);
        // Only a jump from a plain crouch gets the extra lift. Other sources keep the position the
        // collision resolution gave them.
        if (SamusPoseTraits.IsIn(
                sourcePose,
                SamusPoseFamily.PlainCrouching))
        {
            // Negative Y is upward here, so subtracting CrouchJumpLift raises her by that many
            // pixels.
            samus.Kinematics.Position -= new Offset16<RoomPixels>(0, SamusPoseCollisionDefinitions.CrouchJumpLift);
        }

        samus.ChangePose(targetPose);
        // The launch comes last, once pose and position are final. It sets a rising velocity at
        // the medium's jump speed, boosted by Speed Booster run speed when present, and sets the
        // medium's gravity.
        SamusAerialMovement.InitializeJump(samus);
    }

    public static void ApplyPostureTransition(
        SamusState samus,
        SamusTerrain terrain,
        SamusPoseId targetPose,
        int frameCounter)
    {
        Ensure.NotNull(terrain, nameof(terrain));
        // Crouching shrinks her, so no larger-pose collision check is needed. She is instead
        // lowered onto what lies below.
        if (SamusPoseMetadata.IsCrouchingTransitionPose(targetPose))
        {
            // Crouching can store a shinespark from the speed boost counter. Only when one is
            // stored do the Crystal Flash and X-ray states give up the suit colouring.
            if (samus.Shinespark.TryStoreFromSpeedBooster(
                    samus.HorizontalSpeed.SpeedBoostCounter))
            {
                samus.CrystalFlash.RelinquishSuitColouring();
                samus.Xray.RelinquishSuitColouring();
            }

            // The radii must match the crouching pose before the probe, or the probe would measure
            // her standing size.
            SamusPoseMetadata.RefreshCollisionRadii(
                samus,
                targetPose);
            // A 5-pixel downward probe whose block scan direction alternates with the frame
            // cadence. For example, if the floor stops it after 2 pixels, only 2 are accepted.
            BlockMoveResult crouchingVertical =
                samus.ProbeChangedPoseVertical(
                    terrain,
                    SignedSixteenSixteen.FromWholePixels(5),
                    SamusCadenceDefinitions.BlockScansLeftToRight.IsDue(
                        frameCounter),
                    targetPose);
            // Only the whole-pixel part of the accepted move is added to her whole Y.
            samus.Kinematics.Position =
                samus.Kinematics.Position.WithWholeY(
                    samus.Kinematics.Position.Y.Whole +
                    crouchingVertical.AcceptedDisplacement.WholePixels);
            // The previous Y is set to the new Y as well, so the two agree after the shift.
            samus.WritePreviousYPosition(
                samus.Kinematics.Position.Y.Whole);
            samus.ChangePose(targetPose);
            return;
        }

        // A target that is not a crouching transition is treated as a pose that may be larger,
        // such as standing.
        SamusPoseId sourcePose = samus.Pose;
        LargerPoseCollisionOutcome outcome =
            samus.ResolveLargerPoseCollision(terrain, targetPose, frameCounter, out
                int collisionResolution);
        switch (outcome)
        {
            case LargerPoseCollisionOutcome.NoCollision:
                break;
            case LargerPoseCollisionOutcome.CrouchFallback:
                samus.ApplyPoseChangeCollisionCrouchFallback(sourcePose);
                return;
            default:
                return;
        }

        samus.Kinematics.Position += new Offset16<RoomPixels>(0, collisionResolution);
        samus.ChangePose(targetPose);
    }

    public static void ApplyMorphTransition(
        SamusState samus,
        SamusTerrain terrain,
        SamusPoseId targetPose,
        int frameCounter)
    {
        Ensure.NotNull(terrain, nameof(terrain));
        // Morphing shrinks her like crouching, but with a 9-pixel probe and ball-specific resets.
        if (SamusPoseMetadata.IsMorphingTransitionPose(targetPose))
        {
            // Without the Morph Ball equipped, the morph is refused and nothing changes.
            if (!samus.EquippedItems.HasAny(
                    SamusEquipmentFlags.MorphBall))
            {
                return;
            }

            // Read before the radii and pose change, so it reflects the movement she morphs out
            // of.
            SamusMovementType movementType =
                SamusPoseMetadata.ReadMovementType(samus);
            SamusPoseMetadata.RefreshCollisionRadii(samus, targetPose);
            BlockMoveResult morphingVertical =
                samus.ProbeChangedPoseVertical(
                    terrain,
                    SignedSixteenSixteen.FromWholePixels(9),
                    SamusCadenceDefinitions.BlockScansLeftToRight.IsDue(
                        frameCounter),
                    targetPose);
            samus.Kinematics.Position =
                samus.Kinematics.Position.WithWholeY(
                    samus.Kinematics.Position.Y.Whole +
                    morphingVertical.AcceptedDisplacement.WholePixels);
            samus.WritePreviousYPosition(
                samus.Kinematics.Position.Y.Whole);
            // A morph out of a spin jump switches horizontal speed to decelerating rather than
            // keeping the spin's acceleration.
            if (movementType == SamusMovementType.SpinJumping)
            {
                samus.HorizontalSpeed.AccelerationMode =
                    SamusAccelerationMode.Decelerating;
            }

            samus.BombSpreadCharge = UpdateCountdown.Lasting(192);
            // A bounce left over from an earlier ball state is cleared before the pose changes.
            CancelBounceForPostureTransition(samus);
            samus.ChangePose(targetPose);
            return;
        }

        // Any other target of this transition leaves the ball and grows, so it goes through the
        // larger-pose collision check.
        SamusPoseId sourcePose = samus.Pose;
        LargerPoseCollisionOutcome outcome =
            samus.ResolveLargerPoseCollision(terrain, targetPose, frameCounter, out
                int collisionResolution);
        switch (outcome)
        {
            case LargerPoseCollisionOutcome.NoCollision:
                break;
            case LargerPoseCollisionOutcome.CrouchFallback:
                samus.ApplyPoseChangeCollisionCrouchFallback(sourcePose);
                return;
            default:
                return;
        }

        samus.Kinematics.Position += new Offset16<RoomPixels>(0, collisionResolution);
        samus.WritePreviousYPosition(
            samus.Kinematics.Position.Y.Whole);
        CancelBounceForPostureTransition(samus);
        samus.ChangePose(targetPose);
    }

    public static void ApplyDraygonHoldStandUp(
        SamusState samus,
        SamusTerrain terrain,
        SamusPoseId targetPose,
        int frameCounter)
    {
        Ensure.NotNull(terrain, nameof(terrain));
        SamusPoseId sourcePose = samus.Pose;
        LargerPoseCollisionOutcome outcome =
            samus.ResolveLargerPoseCollision(terrain, targetPose, frameCounter, out
                int collisionResolution);
        switch (outcome)
        {
            case LargerPoseCollisionOutcome.NoCollision:
                break;
            case LargerPoseCollisionOutcome.CrouchFallback:
                samus.ApplyPoseChangeCollisionCrouchFallback(sourcePose);
                return;
            default:
                return;
        }

        samus.Kinematics.Position +=
            new Offset16<RoomPixels>(0, collisionResolution);
        samus.ChangePose(targetPose);
    }

    /// <summary>
    /// Only an active bounce is cancelled. Then her vertical speed is zeroed. With no bounce,
    /// vertical velocity is left untouched.
    /// </summary>
    private static void CancelBounceForPostureTransition(SamusState samus)
    {
        if (samus.MorphBallBounceState is null)
        {
            return;
        }

        samus.MorphBallBounceState = null;
        samus.Kinematics.VerticalVelocity =
            SamusVerticalVelocity.Still;
    }

    public static void ApplyUnmorphToFallingTransition(
        SamusState samus,
        SamusTerrain terrain,
        SamusPoseId targetPose,
        int frameCounter)
    {
        Ensure.NotNull(terrain, nameof(terrain));
        SamusPoseId sourcePose = samus.Pose;
        LargerPoseCollisionOutcome outcome =
            samus.ResolveLargerPoseCollision(terrain, targetPose, frameCounter, out
                int collisionResolution);
        switch (outcome)
        {
            case LargerPoseCollisionOutcome.NoCollision:
                break;
            case LargerPoseCollisionOutcome.CrouchFallback:
                samus.ApplyPoseChangeCollisionCrouchFallback(sourcePose);
                return;
            default:
                return;
        }

        samus.Kinematics.Position += new Offset16<RoomPixels>(0, collisionResolution);
        samus.ChangePose(targetPose);
        // Called without a pose, so the radii come from the pose just applied.
        SamusPoseMetadata.RefreshCollisionRadii(samus);
    }

    /// <summary>
    /// Changes a ball pose without restarting its animation. A change that flips facing between
    /// left and right also turns her horizontal momentum around.
    /// </summary>
    public static void ApplyMorphBallPoseChange(
        SamusState samus,
        SamusPoseId targetPose)
    {
        SamusFacingDirection preObservedFacing =
            SamusPoseMetadata.ReadFacingDirection(samus);
        samus.ChangePoseKeepingAnimation(targetPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        SamusFacingDirection postObservedFacing =
            SamusPoseMetadata.ReadFacingDirection(samus);
        // Only an explicit flip right-to-left or left-to-right counts. A change involving any
        // other facing value leaves speeds alone.
        if (preObservedFacing == SamusFacingDirection.Right &&
                postObservedFacing == SamusFacingDirection.Left ||
            preObservedFacing == SamusFacingDirection.Left &&
                postObservedFacing == SamusFacingDirection.Right)
        {
            // Extra run speed is folded into base speed before it is cleared. For example, base
            // 1.0 and extra 0.5 become base 1.5 with no extra run speed.
            samus.HorizontalSpeed.BaseSpeed +=
                samus.HorizontalSpeed.ExtraRunSpeed;
            samus.HorizontalSpeed.CancelRunningMomentum(postObservedFacing);
            samus.HorizontalSpeed.ExtraRunSpeed =
                default;
            samus.HorizontalSpeed.AccelerationMode =
                SamusAccelerationMode.Turning;
        }
    }

    /// <summary>
    /// Hitting a solid ceiling ends any rise: she starts falling from zero speed.
    /// </summary>
    public static void ApplySolidCeilingCollision(SamusState samus)
    {
        samus.Kinematics.VerticalVelocity =
            SamusVerticalVelocity.FallFromRest;
    }

    /// <summary>
    /// Landing sequence: a landing with no bounce at vertical speed 3 or more starts the first
    /// bounce. A morph ball's first bounce gets a second bounce. Every other case
    /// settles on the ground, including a slow first landing.
    /// </summary>
    public static void ApplyMorphBallLanding(SamusState samus)
    {
        if (samus.MorphBallBounceState is not
                SamusBallBounce
                    bounceState)
        {
            // Only the whole part of the speed counts. A landing at 2.9 reads as 2, below 3, so it
            // settles instead of bouncing.
            if (SamusSpeedMagnitude.IsAtLeast(
                    samus.Kinematics.VerticalVelocity.Speed.Whole,
                    3))
            {
                samus.MorphBallBounceState =
                    SamusBallBounce
                        .MorphBallFirst;
                samus.Kinematics.VerticalVelocity =
                    SamusVerticalVelocity.Rising(
                        SamusVerticalMotionDefinitions.BallBounceSpeed);
                return;
            }
        }
        else if (bounceState
                     is
                     {
                         // Morph ball needs its own first bounce for the second bounce. Spring
                         // ball checks only Rebound.
                         Ball: SamusBouncingBall.MorphBall,
                         Rebound: SamusBallRebound.First
                     })
        {
            samus.MorphBallBounceState =
                SamusBallBounce
                    .MorphBallSecond;
            samus.Kinematics.VerticalVelocity =
                SamusVerticalVelocity.Rising(
                    SamusVerticalMotionDefinitions
                        .SecondBallBounceSpeed);
            return;
        }

        // Settling applies to every other case: a slow first landing, a second bounce ending, or
        // an unexpected bounce state.
        samus.MorphBallBounceState = null;
        samus.Kinematics.VerticalVelocity =
            SamusVerticalVelocity.Still;
        SamusPoseId settledMorphBallPose =
                SamusPoseMetadata.IsFacing(
                    samus,
                    SamusFacingDirection.Left)
                ? SamusPoseId.MorphBallGroundLeftPose
                : SamusPoseId.MorphBallGroundRightPose;
        // The grounded pose keeps her current facing, so this change should not trigger the
        // turning path.
        ApplyMorphBallPoseChange(
            samus,
            settledMorphBallPose);
        // Set after the pose change, so these values replace anything it changed. She starts from
        // zero base speed in accelerating mode.
        samus.HorizontalSpeed.AccelerationMode =
            SamusAccelerationMode.Accelerating;
        samus.HorizontalSpeed.BaseSpeed =
            default;
    }

    public static void ApplySpringBallLanding(
        SamusState samus,
        GameplayAction controllerInput)
    {
        // Jump held (not just newly pressed) on landing ends any bounce and launches a full jump,
        // without changing pose here.
        if ((controllerInput &
             GameplayAction.Jump) !=
            0)
        {
            samus.MorphBallBounceState = null;
            SamusAerialMovement.InitializeJump(samus);
            return;
        }

        // Same sequence as ApplyMorphBallLanding, but the second bounce depends only on Rebound
        // being First.
        if (samus.MorphBallBounceState is not
                SamusBallBounce
                    bounceState)
        {
            if (SamusSpeedMagnitude.IsAtLeast(
                    samus.Kinematics.VerticalVelocity.Speed.Whole,
                    3))
            {
                samus.MorphBallBounceState =
                    SamusBallBounce
                        .SpringBallFirst;
                samus.Kinematics.VerticalVelocity =
                    SamusVerticalVelocity.Rising(
                        SamusVerticalMotionDefinitions.BallBounceSpeed);
                return;
            }
        }
        else if (bounceState is
                 {
                     Rebound: SamusBallRebound.First
                 })
        {
            samus.MorphBallBounceState =
                SamusBallBounce
                    .SpringBallSecond;
            samus.Kinematics.VerticalVelocity =
                SamusVerticalVelocity.Rising(
                    SamusVerticalMotionDefinitions
                        .SecondBallBounceSpeed);
            return;
        }

        // Settling mirrors the morph ball case but picks the spring ball ground poses.
        samus.MorphBallBounceState = null;
        samus.Kinematics.VerticalVelocity =
            SamusVerticalVelocity.Still;
        SamusPoseId settledSpringBallPose =
                SamusPoseMetadata.IsFacing(
                    samus,
                    SamusFacingDirection.Left)
                ? SamusPoseId.SpringBallGroundLeftPose
                : SamusPoseId.SpringBallGroundRightPose;
        ApplyMorphBallPoseChange(
            samus,
            settledSpringBallPose);
        samus.HorizontalSpeed.AccelerationMode =
            SamusAccelerationMode.Accelerating;
        samus.HorizontalSpeed.BaseSpeed = default;
    }

    public static void ApplySpringBallJump(
        SamusState samus,
        SamusPoseId targetPose)
    {
        // The pose change runs first, so a facing flip can carry momentum before the jump launch
        // sets vertical speed and gravity.
        ApplyMorphBallPoseChange(samus, targetPose);
        samus.MorphBallBounceState = null;
        SamusAerialMovement.InitializeJump(samus);
    }

    public static void ApplyBombJumpFallingPose(
        SamusState samus,
        SamusTerrain terrain,
        int frameCounter)
    {
        // Facing is read once, before any pose change, and picks the left or right variant of each
        // falling pose.
        bool facingLeft = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left);
        // Grounded spring ball is checked before grounded morph ball. A grounded ball only swaps
        // to its falling pose and keeps its animation.
        if (SamusPoseMetadata.IsGroundedSpringBallPose(
                samus.Pose))
        {
            ApplyMorphBallPoseChange(
                samus,
                facingLeft
                    ? SamusPoseId.SpringBallFallingLeftPose
                    : SamusPoseId.SpringBallFallingRightPose);
            return;
        }

        if (SamusPoseMetadata.IsGroundedMorphBallPose(
                samus.Pose))
        {
            ApplyMorphBallPoseChange(
                samus,
                facingLeft
                    ? SamusPoseId.MorphBallFallingLeftPose
                    : SamusPoseId.MorphBallFallingRightPose);
            return;
        }

        SamusMovementType observedMovementType =
            SamusPoseMetadata.ReadMovementType(samus);
        // Only these upright ground movements are turned into a fall. Any other movement type
        // leaves the pose unchanged.
        if (observedMovementType is
            SamusMovementType.Standing or
            SamusMovementType.Running or
            SamusMovementType.Crouching or
            SamusMovementType.Moonwalking or
            SamusMovementType.RanIntoWall)
        {
            ApplyUprightBombJumpFall(
                samus,
                facingLeft
                    ? SamusPoseId.FallingLeftPose
                    : SamusPoseId.FallingRightPose,
                terrain,
                frameCounter);
        }
    }

    /// <summary>
    /// Grows her into the falling pose through the larger-pose collision check. It then sets radii
    /// for the new pose and ordinary aerial acceleration.
    /// </summary>
    private static void ApplyUprightBombJumpFall(
        SamusState samus,
        SamusPoseId fall,
        SamusTerrain terrain,
        int frameCounter)
    {
        SamusPoseId sourcePose = samus.Pose;
        LargerPoseCollisionOutcome outcome =
            samus.ResolveLargerPoseCollision(terrain, fall, frameCounter,
                out int collisionResolution);
        switch (outcome)
        {
            case LargerPoseCollisionOutcome.NoCollision:
                break;
            case LargerPoseCollisionOutcome.CrouchFallback:
                samus.ApplyPoseChangeCollisionCrouchFallback(sourcePose);
                return;
            default:
                return;
        }

        // The resolution is added to the whole Y directly rather than as an offset.
        samus.Kinematics.Position =
            samus.Kinematics.Position.WithWholeY(
                samus.Kinematics.Position.Y.Whole + collisionResolution);
        samus.ChangePose(fall);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        SamusAerialPoseTransitions.InitializeOrdinaryAerialAcceleration(
            samus);
    }

    public static void ApplyMorphBallWalkOff(
        SamusState samus)
    {
        // The ball kind decides whether she falls as a spring ball or a morph ball. Facing decides
        // left or right.
        bool wasGroundedSpringBallPose =
            SamusPoseMetadata.IsGroundedSpringBallPose(
                samus.Pose);
        bool facingLeft =
            SamusPoseMetadata.IsFacing(
                samus,
                SamusFacingDirection.Left);
        SamusPoseId airborneMorphBallPose =
            wasGroundedSpringBallPose
                ? facingLeft
                    ? SamusPoseId.SpringBallFallingLeftPose
                    : SamusPoseId.SpringBallFallingRightPose
                : facingLeft
                    ? SamusPoseId.MorphBallFallingLeftPose
                    : SamusPoseId.MorphBallFallingRightPose;
        // The fall begins at zero speed, with the gravity of her current medium, before the pose
        // changes to the airborne ball.
        samus.Kinematics.VerticalVelocity =
            SamusVerticalVelocity.FallFromRest;
        SamusAerialMovement.ConfigureEnvironmentGravity(samus);
        ApplyMorphBallPoseChange(samus, airborneMorphBallPose);
    }

}

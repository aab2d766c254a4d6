/*
 * Drives Samus through a hit knockback: starting it, moving her each frame while it lasts, and
 * ending it once its hold expires. Start sets KnockbackHold and, unless the suit refuses or the
 * pose collision fails, places a Moving state in the knockback slot. Step moves her horizontally
 * with wall stops, then vertically according to the Moving direction. Damage-boost transitions
 * change pose mid-knockback, and one of them hands a Moving state back. Once KnockbackHold is over
 * while the slot is still taken, the finish path aligns her bottom, hands movement over and resets
 * the slot to None.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

public static partial class SamusKnockbackMovement
{
    /// <summary>
    /// Starts a knockback from Samus's hurt state when none is in progress,
    /// the knockback hold is still running and time is not frozen.
    /// </summary>
    internal static bool TryStartPendingHitInterruption(
        SamusState samus,
        GameplayAction controllerInput,
        bool timeIsFrozen,
        KnockbackPoseCollision? poseCollision)
    {
        Ensure.NotNull(samus);

        if (samus.KnockbackHold.IsOver || timeIsFrozen)
        {
            return false;
        }

        // A Moving or HandedBack slot blocks a new start, so only an idle slot can begin a
        // knockback.
        if (samus.Knockback is not SamusKnockback.NoKnockback)
        {
            return false;
        }

        return Start(samus, controllerInput, KnockbackLaunch.FromHurtState(samus), poseCollision);
    }

    /// <summary>
    /// Applies a knockback launch: seizes the knockback slot, adopts
    /// the suit-specific upright pose where the suit defines one, and faces it
    /// according to the launch. A suit's ball-knockback flag launches it
    /// without moving toward the input.
    /// A suit that refuses knockback entirely always returns <see langword="false"/>.
    /// </summary>
    internal static bool Start(SamusState samus, GameplayAction controllerInput, KnockbackLaunch launch, KnockbackPoseCollision? poseCollision)
    {
        Ensure.NotNull(samus);
        Ensure.NotNull(launch);

        SamusMovementType movementType = SamusPoseMetadata.ReadMovementType(samus);
        // The current movement type's definition decides how the suit reacts: Ball, Upright,
        // GlitchBall or Refused.
        SamusKnockbackResponse response = SamusMovementTypeDefinitions.Movements[movementType].Knockback;
        bool ballKnockback = response == SamusKnockbackResponse.Ball;
        bool uprightKnockback = response == SamusKnockbackResponse.Upright;

        // The hold is set before the Refused check, so a refused launch still restarts the hold
        // countdown.
        samus.KnockbackHold = UpdateCountdown.For(launch.KnockbackTimer);

        if (response == SamusKnockbackResponse.Refused)
        {
            return false;
        }

        bool facingLeft = SamusPoseMetadata.IsFacingLeft(samus.Pose);

        if (uprightKnockback)
        {
            SamusPoseId uprightPose = facingLeft
                ? SamusPoseId.KnockbackLeftPose
                : SamusPoseId.KnockbackRightPose;

            // When a pose collision is supplied and cannot be resolved, the method returns false.
            // The pose and slot stay as they were, but the hold has already been set.
            if (poseCollision is { } collision
                && !SamusGroundedPoseTransitions.TryResolveKnockbackPoseCollision(samus, collision.Terrain, uprightPose, collision.FrameCounter))
            {
                return false;
            }

            samus.ChangePose(uprightPose);
        }
        else if (response == SamusKnockbackResponse.GlitchBall)
        {
            // Only this branch refreshes the collision radii after changing pose.
            samus.ChangePose(facingLeft
                ? SamusPoseId.GlitchBallKnockbackLeftPose
                : SamusPoseId.GlitchBallKnockbackRightPose);
            SamusPoseMetadata.RefreshCollisionRadii(samus);
        }

        samus.KnockbackXDirection = launch.KnockbackXDirection;

        SamusKnockbackDirection direction;
        // Ball knockback picks its side from Samus's facing alone and ignores both the launch
        // direction and the input.
        if (ballKnockback)
        {
            direction = facingLeft
                ? SamusKnockbackDirection.UpLeft
                : SamusKnockbackDirection.UpRight;
        }
        else
        {
            // Checks whether the held direction matches the way Samus faces.
            bool inputTowardFacing = facingLeft
                ? (controllerInput & GameplayAction.Left) != 0
                : (controllerInput & GameplayAction.Right) != 0;
            // The launch direction, not the facing, chooses left or right. For example, facing
            // right, holding Right, with a FacingLeft launch gives inputTowardFacing true and so
            // UpLeftMoving.
            direction = launch.KnockbackXDirection == KnockbackHorizontalDirection.FacingLeft
                ? (inputTowardFacing ? SamusKnockbackDirection.UpLeftMoving : SamusKnockbackDirection.UpLeft)
                : (inputTowardFacing ? SamusKnockbackDirection.UpRightMoving : SamusKnockbackDirection.UpRight);
        }
        samus.Knockback = new SamusKnockback.Moving(direction);

        // Clears grapple release movement, bomb jump state and any body attack before the
        // knockback takes over.
        samus.Grapple.ReleasedMovementActive = false;
        samus.BombJump = null;
        samus.BombJumpPhase = null;
        samus.HorizontalSpeed.BodyAttack = SamusBodyAttack.None;

        samus.HurtFlash.Start();

        // Starts rising with the knockback vertical motion for the current medium, then sets
        // gravity for the environment.
        samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Rising(SamusVerticalMotion.Knockback(samus.LiquidPhysics.DetermineMovementMedium(samus)));
        SamusAerialMovement.ConfigureEnvironmentGravity(samus);

        return true;
    }

    internal static KnockbackMovementResult Step(
        SamusTerrain terrain,
        SamusState samus,
        SamusKnockback.Moving knockback,
        int frameCounter)
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);
        Ensure.NotNull(knockback);

        SamusHorizontalSpeedState speed = samus.HorizontalSpeed;
        // Speeds are chosen for the current medium before the base speed is computed from them.
        speed.SelectSpeedsFor(samus.LiquidPhysics.DetermineMovementMedium(samus));

        UnsignedSixteenSixteen baseSpeed = speed.CalculateBaseSpeed(SamusPoseMetadata.ReadMovementType(samus));
        // Horizontal motion follows KnockbackXDirection, the direction stored by Start.
        SamusHorizontalDisplacement displacement = SamusHorizontalDisplacement.Toward(
            samus.KnockbackXDirection == KnockbackHorizontalDirection.FacingLeft
                ? HorizontalDirection.Left
                : HorizontalDirection.Right,
            samus,
            baseSpeed);

        // Horizontal movement happens first, with walls stopping it, and vertical movement
        // follows.
        SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, displacement);

        // Only UpLeft and UpRight run the shared vertical speed calculation with an immediate
        // ceiling response. Every other direction, including UpLeftMoving and UpRightMoving, only
        // probes for ground.
        BlockMoveResult verticalResult = knockback.Direction switch
        {
            SamusKnockbackDirection.UpLeft or SamusKnockbackDirection.UpRight
                => MoveWithSharedVerticalSpeedCalculation(terrain, samus, frameCounter),
            _ => MoveDownWithoutSpeedCalculation(terrain, samus, frameCounter)
        };

        // A wall bump is reported only for DownLeft or DownRight when the vertical move collided.
        bool knockbackBumpsWall = knockback.Direction is SamusKnockbackDirection.DownLeft or SamusKnockbackDirection.DownRight
            && verticalResult.Collided;

        if (verticalResult.Collided)
        {
            // On collision, reset the acceleration mode and zero base
            // speed and vertical speed.
            speed.AccelerationMode = SamusAccelerationMode.Accelerating;
            speed.BaseSpeed = default;
            samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Still;
        }

        return new KnockbackMovementResult(knockbackBumpsWall);
    }

    /// <summary>
    /// Applies a damage-boost pose change, refreshes the collision radii and
    /// hands the current knockback back.
    /// </summary>
    public static void ApplyDamageBoostTransition(SamusState samus, SamusPoseId targetPose)
    {
        Ensure.NotNull(samus);

        samus.ChangePose(targetPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        // HandBack replaces a Moving state with HandedBack and leaves NoKnockback or HandedBack as
        // they are.
        samus.Knockback = samus.Knockback.HandBack();
    }

    /// <summary>
    /// As <see cref="ApplyDamageBoostTransition"/>, but initializes the new
    /// pose as the installed normal jump pose for the damage-boost movement
    /// type instead of handing the knockback back.
    /// </summary>
    public static void ApplyDamageBoostPoseTransition(SamusState samus, SamusPoseId targetPose, GameplayAction controllerNewInput)
    {
        Ensure.NotNull(samus);

        samus.ChangePose(targetPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        // The knockback slot is left unchanged here.
        SamusAerialPoseTransitions.InitializeInstalledNormalJumpPose(samus, SamusMovementType.DamageBoost, controllerNewInput);
    }

    /// <summary>
    /// Releases Samus from a knockback once its hold has expired, returning
    /// her to normal movement.
    /// </summary>
    public static bool TryFinishExpiredHitInterruption(SamusState samus)
    {
        Ensure.NotNull(samus);

        if (!IsExpiredHitInterruptionPending(samus))
        {
            return false;
        }

        FinishExpiredHitInterruption(samus);
        return true;
    }

    public static bool IsExpiredHitInterruptionPending(SamusState samus)
    {
        Ensure.NotNull(samus);

        // A finish is pending when the hold is over and the slot holds Moving or HandedBack.
        return samus.KnockbackHold.IsOver && samus.Knockback is not SamusKnockback.NoKnockback;
    }

    public static void FinishExpiredHitInterruption(SamusState samus)
    {
        Ensure.NotNull(samus);

        // Interruption to normal movement, with proper bottom alignment.
        int previousYRadius = SamusPoseMetadata.ReadPoseYRadius(samus.PoseHistory.PreviousPose);
        int currentYRadius = SamusPoseMetadata.ReadPoseYRadius(samus.Pose);
        // Receives the previous pose's Y radius and the current one to realign the bottom edge.
        samus.AlignBottomAfterPoseChange(previousYRadius, currentYRadius);
        FinishKnockback(samus);
    }

    private static void FinishKnockback(SamusState samus)
    {
        samus.BombJumpPoseInputLocked = false;
        // FromKnockback runs while Knockback still holds the old state; None is assigned only
        // after it returns.
        SamusMovementHandOver.FromKnockback(samus);
        samus.Knockback = SamusKnockback.None;
        samus.MorphBallBounceState = null;
        // Leaves her falling from rest, whatever vertical velocity the knockback had.
        samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.FallFromRest;
    }

    private static BlockMoveResult MoveWithSharedVerticalSpeedCalculation(SamusTerrain terrain, SamusState samus, int frameCounter)
        => SamusAerialMovement.StepVerticalWithSpeedCalculations(terrain, samus, frameCounter, out _, out _, SamusCeilingResponse.Immediate);

    private static BlockMoveResult MoveDownWithoutSpeedCalculation(SamusTerrain terrain, SamusState samus, int frameCounter)
    {
        // Moves without running a vertical speed calculation, using the ground probe's result as
        // the vertical outcome.
        return SamusTerrainMoves.ProbeGroundWithoutSpeed(terrain, samus, frameCounter);
    }
}

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Samus in the air: the launch of a jump or a wall jump, the gravity of the medium she is in, and
/// each frame's steering, rise and fall. Every step moves sideways first, then vertically, so the
/// vertical move starts from this frame's horizontal position.
/// </summary>
internal static partial class SamusAerialMovement
{
    /// <summary>Gives Samus the gravity of the medium she is in.</summary>
    internal static void ConfigureEnvironmentGravity(SamusState samus)
    {
        Ensure.NotNull(samus);
        samus.Kinematics.YAcceleration = SamusVerticalMotion.Gravity(samus.LiquidPhysics.DetermineMovementMedium(samus));
    }

    /// <summary>
    /// Launches a jump at the medium's jump speed, higher with the Hi-Jump Boots. A jump run up
    /// with the Speed Booster adds the run speed on top.
    /// </summary>
    internal static void InitializeJump(this SamusState samus)
    {
        UnsignedSixteenSixteen speed = LaunchSpeed(samus, SamusLaunchKind.Jump);
        if (samus.EquippedItems.HasAny(SamusEquipmentFlags.SpeedBooster) && !samus.HorizontalSpeed.ExtraRunSpeed.IsZero)
        {
            speed = SpeedBoosterJumpBonus.Boosted(speed, samus.HorizontalSpeed.ExtraRunSpeed);
        }

        Launch(samus, speed);
    }

    /// <summary>Launches a wall jump at the medium's wall-jump speed.</summary>
    internal static void InitializeWallJump(this SamusState samus) =>
        Launch(samus, LaunchSpeed(samus, SamusLaunchKind.WallJump));

    internal static AerialMovementResult StepNormalJump(
        SamusMovement.NormalJumpingMovement movement,
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        int frameCounter) =>
        StepJump(movement.Type, terrain, samus, controllerInput, frameCounter);

    internal static AerialMovementResult StepWallJump(
        SamusMovement.WallJumpingMovement movement,
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        int frameCounter) =>
        StepJump(movement.Type, terrain, samus, controllerInput, frameCounter);

    internal static AerialMovementResult StepDamageBoost(
        SamusMovement.DamageBoostMovement movement,
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        int frameCounter) =>
        StepJump(movement.Type, terrain, samus, controllerInput, frameCounter);

    /// <summary>
    /// A spin jump steers and rises like a jump. Spinning into a wall rewinds the spin; a newly
    /// pressed jump with a wall within reach behind her triggers a wall jump, and with the Space
    /// Jump while her fall is within its window launches her again.
    /// </summary>
    internal static AerialMovementResult StepSpinJump(
        SamusMovement.SpinJumpingMovement movement,
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        int frameCounter,
        GameplayAction controllerNewInput)
    {
        Ensure.NotNull(movement);
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);

        if (Steer(movement.Type, terrain, samus, controllerInput).Collided)
        {
            SamusAerialPoseTransitions.ApplyWallContactAnimationRewind(samus);
        }

        bool wallJump = false;
        if ((controllerNewInput & GameplayAction.Jump) != 0)
        {
            if (CanWallJump(terrain, samus))
            {
                wallJump = true;
                samus.LeaveWallJumpResult();
            }
            else if (CanSpaceJump(samus))
            {
                samus.InitializeJump();
            }
        }

        CutRiseOnRelease(samus, controllerInput);
        BlockMoveResult vertical = StepVerticalWithSpeedCalculations(
            terrain, samus, frameCounter, out bool hitCeiling, out bool movingDown, SamusCeilingResponse.Immediate);
        return new AerialMovementResult(movingDown && vertical.Collided, hitCeiling, wallJump);
    }

    /// <summary>
    /// A fall steers like a jump; once the fall reaches the fast-fall speed, a slow-fall animation
    /// moves on to its fast fall.
    /// </summary>
    internal static AerialMovementResult StepFalling(
        SamusMovement.FallingMovement movement,
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        int frameCounter)
    {
        AerialMovementResult result = StepJump(movement.Type, terrain, samus, controllerInput, frameCounter);
        SamusVerticalVelocity velocity = samus.Kinematics.VerticalVelocity;
        if (!result.Landed && velocity.IsFalling
            && velocity.Speed.Whole >= SamusMovementDefinitions.FastFallAnimationSpeed
            && samus.AnimationFrame.Segment == SamusAnimationSegmentName.SlowFall)
        {
            SamusPresentation.SetAnimationFrameFromMovementOwner(
                samus, SamusAnimationFrames.FastFall, SamusMovementDefinitions.FastFallAnimationTimer);
        }

        return result;
    }

    /// <summary>A turn in the air steers by its own speeds, with no input to cut the rise.</summary>
    internal static AerialMovementResult StepTurningInAir(
        SamusMovement.AerialTurnMovement movement,
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter)
    {
        Ensure.NotNull(movement);
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);

        Steer(movement.Type, terrain, samus, GameplayAction.None);
        BlockMoveResult vertical = StepVerticalWithSpeedCalculations(
            terrain, samus, frameCounter, out bool hitCeiling, out bool movingDown, SamusCeilingResponse.Immediate);
        return new AerialMovementResult(movingDown && vertical.Collided, hitCeiling);
    }

    /// <summary>
    /// Samus flung off a grapple swing: the swing's speed carries her the way she faces, braking as
    /// it goes, while she rises and falls under gravity. The flight ends when she meets a wall or
    /// the floor or a ceiling, or once the swing's speed is spent.
    /// </summary>
    internal static GrappleMovementResult StepReleasedFromGrapple(
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        int frameCounter)
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);

        SamusHorizontalSpeedState speed = samus.HorizontalSpeed;
        speed.SelectSpeedsFor(samus.LiquidPhysics.DetermineMovementMedium(samus));
        UnsignedSixteenSixteen baseSpeed = speed.CalculateBaseSpeed(SamusPoseMetadata.ReadMovementType(samus));
        BlockMoveResult sideways = SamusTerrainMoves.MoveStoppingAtWalls(
            terrain, samus, SamusHorizontalDisplacement.ForPoseDirection(samus, baseSpeed));
        BlockMoveResult vertical = StepVerticalWithSpeedCalculations(
            terrain, samus, frameCounter, out _, out _, SamusCeilingResponse.Immediate);
        if (sideways.Collided || vertical.Collided || speed.AccelerationMode == SamusAccelerationMode.Accelerating)
        {
            samus.Grapple.ReleasedMovementActive = false;
        }

        return new GrappleMovementResult(samus.Grapple.Phase);
    }

    /// <summary>
    /// One frame of rise or fall: a rise past its apex turns into a fall from rest, the frame moves
    /// by the speed it started with plus the extra displacement, and gravity then changes the speed
    /// for the next frame, up to the terminal fall speed. The outcome is left on Samus as her last
    /// vertical collision result.
    /// </summary>
    /// <param name="hitCeiling">Whether a rise met a ceiling.</param>
    /// <param name="isMovingDown">Whether the move went down (a move of zero counts as down).</param>
    internal static BlockMoveResult StepVerticalWithSpeedCalculations(
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter,
        out bool hitCeiling,
        out bool isMovingDown,
        SamusCeilingResponse ceilingResponse)
    {
        Ensure.NotNull(terrain);
        SamusKinematicsState kinematics = Ensure.NotNull(samus).Kinematics;
        kinematics.TurnAtApex();
        SignedSixteenSixteen speedDisplacement = kinematics.VerticalVelocity.Displacement;
        kinematics.VerticalVelocity = kinematics.VerticalVelocity.AfterGravity(
            kinematics.YAcceleration, SamusVerticalMotionDefinitions.TerminalFallWholeSpeed);
        SignedSixteenSixteen displacement = SamusExtraDisplacement.AddToVerticalSpeedDisplacement(kinematics, speedDisplacement);

        BlockMoveResult moved = SamusTerrainMoves.MoveVertically(terrain, samus, displacement, frameCounter);
        isMovingDown = !displacement.IsNegative;
        hitCeiling = !isMovingDown && moved.Collided;
        if (hitCeiling && ceilingResponse == SamusCeilingResponse.Immediate)
        {
            kinematics.VerticalVelocity = SamusVerticalVelocity.FallFromRest;
        }

        if (isMovingDown)
        {
            samus.LeaveDownwardMoveResult(moved.Collided);
        }
        else
        {
            samus.LeaveUpwardMoveResult(hitCeiling);
        }

        return moved;
    }

    private static AerialMovementResult StepJump(
        SamusMovementType movementType,
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        int frameCounter)
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);

        Steer(movementType, terrain, samus, controllerInput);
        CutRiseOnRelease(samus, controllerInput);
        BlockMoveResult vertical = StepVerticalWithSpeedCalculations(
            terrain, samus, frameCounter, out bool hitCeiling, out bool movingDown, SamusCeilingResponse.Immediate);
        return new AerialMovementResult(movingDown && vertical.Collided, hitCeiling);
    }

    /// <summary>
    /// Steers sideways by the movement's aerial speeds. Without left or right held and nothing to
    /// brake, her base speed is dropped, so only the run speed and extra displacement carry her.
    /// </summary>
    private static BlockMoveResult Steer(
        SamusMovementType movementType,
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput)
    {
        SamusHorizontalSpeedState speed = samus.HorizontalSpeed;
        speed.SelectSpeedsFor(samus.LiquidPhysics.DetermineMovementMedium(samus));
        AerialBaseSpeedResult aerial = speed.CalculateAerialBaseSpeed(movementType);
        UnsignedSixteenSixteen baseSpeed = aerial.Speed;
        if (speed.AccelerationMode == SamusAccelerationMode.NoAcceleration
            && (controllerInput & (GameplayAction.Left | GameplayAction.Right)) == 0)
        {
            speed.BaseSpeed = default;
            baseSpeed = default;
        }

        return SamusTerrainMoves.MoveStoppingAtWalls(
            terrain, samus, SamusHorizontalDisplacement.ForPoseDirection(samus, baseSpeed));
    }

    /// <summary>Letting go of jump while rising ends the rise: she falls from rest.</summary>
    private static void CutRiseOnRelease(SamusState samus, GameplayAction controllerInput)
    {
        if (samus.Kinematics.VerticalVelocity.IsRising && (controllerInput & GameplayAction.Jump) == 0)
        {
            samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.FallFromRest;
        }
    }

    /// <summary>
    /// A wall jump needs the spin to have reached its wall-jump frames (the Space Jump spins are
    /// ready throughout) and a wall within reach behind her: a block, or a solid enemy, which the
    /// launch then shakes.
    /// </summary>
    private static bool CanWallJump(SamusTerrain terrain, SamusState samus)
    {
        if (!SamusPoseMetadata.IsSpaceJumpPose(samus.Pose)
            && !samus.AnimationHasReached(samus.Pose.IsScrewAttackPose()
                ? SamusAnimationFrames.ScrewAttackWallJumpReady
                : SamusAnimationFrames.SpinJumpWallJumpReady))
        {
            return false;
        }

        HorizontalDirection behind = SamusPoseMetadata.IsFacingLeft(samus.Pose)
            ? HorizontalDirection.Right
            : HorizontalDirection.Left;
        SamusKinematicsState probe = samus.Kinematics.CreateCollisionProbe();
        BlockMoveResult reach = SamusBlockCollision.MoveHorizontal(terrain, probe, samus, samus.Pose, new HorizontalBlockMove
        {
            Displacement = SignedSixteenSixteen.FromWholePixels(SamusMovementDefinitions.WallJumpReachPixels).Toward(behind),
            CollisionMovementDirection = behind,
            AlignToSlopeAfterMovement = false,
            Observes = true,
        });
        if (reach.EnemyCollision is SolidEnemyCollisionResult.Collision { Enemy: { } enemy })
        {
            samus.Kinematics.WallJumpLaunch.Launch(enemy);
        }

        return reach.Collided;
    }

    /// <summary>
    /// The Space Jump launches again only from a fall between the medium's least falling speed and
    /// the falling speed limit.
    /// </summary>
    private static bool CanSpaceJump(SamusState samus)
    {
        SamusVerticalVelocity velocity = samus.Kinematics.VerticalVelocity;
        if (!samus.EquippedItems.HasAny(SamusEquipmentFlags.SpaceJump) || !velocity.IsFalling)
        {
            return false;
        }

        UnsignedSixteenSixteen least = samus.LiquidPhysics.DetermineMovementMedium(samus) == SamusLiquidMedium.Air
            ? SamusVerticalMotionDefinitions.SpaceJumpAirMinimumFallingSpeed
            : SamusVerticalMotionDefinitions.SpaceJumpLiquidMinimumFallingSpeed;
        return !velocity.Speed.IsSlowerThan(least)
            && !velocity.Speed.ReadsPastLimit(SamusVerticalMotionDefinitions.SpaceJumpFallingSpeedLimit);
    }

    private static UnsignedSixteenSixteen LaunchSpeed(SamusState samus, SamusLaunchKind kind)
    {
        Ensure.NotNull(samus);
        return SamusVerticalMotion.Launch(
            samus.LiquidPhysics.DetermineMovementMedium(samus),
            samus.EquippedItems.HasAny(SamusEquipmentFlags.HiJumpBoots),
            kind);
    }

    private static void Launch(SamusState samus, UnsignedSixteenSixteen speed)
    {
        samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Rising(speed);
        ConfigureEnvironmentGravity(samus);
    }
}

/*
 * Each grounded step moves Samus for one frame: it picks a horizontal displacement, moves her
 * sideways with walls stopping her, then runs a ground probe that uses no speed calculation, and
 * returns both block-move results together as a GroundedMovementResult. The lateral move always
 * comes before the ground probe, so the probe starts from the position reached after the sideways
 * move. Running, turning and moonwalking first choose the speed values for the current liquid
 * medium and update extra run speed, then compute a base speed. Standing, ran-into-wall and
 * landing move with a zero base speed and clear momentum afterwards. All of these share and change
 * the speed state stored in samus.HorizontalSpeed.
 */
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

public static partial class SamusGroundedMovement
{
    /// <summary>
    /// Used while Samus faces forward: she moves only when the elevator is moving, and the method
    /// returns no result.
    /// </summary>
    internal static void StepFacingForward(
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter,
        bool elevatorIsMoving,
        DoorBlockMeeting doorBlocks
    )
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);
        if (elevatorIsMoving)
        {
            // The elevator carry is a plain vertical move by a fixed displacement that leaves
            // solid enemies out, and the scan direction alternates by frame cadence.
            SamusBlockCollision.MoveVertical(
                terrain,
                samus.Kinematics,
                samus,
                samus.Pose,
                new VerticalBlockMove
                {
                    Displacement = SamusMovementDefinitions.ElevatorCarry,
                    ScanLeftToRight = SamusCadenceDefinitions.BlockScansLeftToRight.IsDue(frameCounter),
                    IncludeSolidEnemies = false,
                    DoorBlocks = doorBlocks,
                });
        }

        // Runs on every call, moving elevator or not, so the result of the elevator carry is
        // dropped instead of being kept on the state.
        samus.ForgetVerticalCollisionResult();
    }

    /// <summary>
    /// Standing still: Samus is pushed toward her facing side with a zero base speed, then
    /// grounded, and her momentum is cleared.
    /// </summary>
    internal static GroundedMovementResult StepStanding(
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter,
        GameplayAction controllerInput
    )
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);
        bool wasFacingLeft = SamusPoseMetadata.IsFacingLeft(samus.Pose);
        // Runs before any movement, so holding Shoot in a neutral standing pose restarts that
        // pose's animation on this same frame.
        ResetStandingShotAnimation(samus, controllerInput);

        SamusHorizontalSpeedState speedState = samus.HorizontalSpeed;
        HorizontalDirection facingSide = wasFacingLeft
            ? HorizontalDirection.Left
            : HorizontalDirection.Right;
        // The default base speed is zero, so any sideways push comes only from what the speed
        // state and the extra X displacement add.
        SamusHorizontalDisplacement direction =
            SamusHorizontalDisplacement.Toward(facingSide, samus, default);
        BlockMoveResult standLateralResult =
            SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, direction);
        BlockMoveResult groundingResult =
            SamusTerrainMoves.ProbeGroundWithoutSpeed(
                terrain,
                samus,
                frameCounter
            );
        // Momentum is cleared only after both moves, so this frame's displacement was still
        // computed from the speed state as it stood before.
        speedState.ClearHorizontalMomentum(
            SamusPoseMetadata.ReadFacingDirection(samus)
        );
        return new GroundedMovementResult(
            standLateralResult,
            groundingResult
        );
    }

    /// <summary>
    /// Does nothing unless the pose is in the neutral standing family and Shoot is held; both must
    /// be true.
    /// </summary>
    private static void ResetStandingShotAnimation(
        SamusState samus,
        GameplayAction controllerInput
    )
    {
        if (!SamusPoseTraits.IsIn(
                samus.Pose,
                SamusPoseFamily.NeutralStanding
            ) ||
            (controllerInput & GameplayAction.Shoot) == 0)
        {
            return;
        }

        // Puts the animation back at the start frame that is listed for the current pose.
        SamusPresentation.SetAnimationFrameFromMovementOwner(
            samus,
            SamusAnimationDelays
                .AnimationForPose(samus.Pose)
                .Start,
            16);
    }

    /// <summary>
    /// Running keeps its momentum; nothing is cleared here, unlike the standing, wall and landing
    /// steps.
    /// </summary>
    internal static GroundedMovementResult StepRunning(
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter,
        GameplayAction controllerInput
    )
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);
        bool wasFacingLeft = SamusPoseMetadata.IsFacingLeft(samus.Pose);
        SamusHorizontalSpeedState speedState = samus.HorizontalSpeed;
        SamusLiquidMedium medium =
            samus.LiquidPhysics.DetermineMovementMedium(samus);
        // The speed values have to match the medium before extra run speed and the base speed are
        // worked out from them.
        speedState.SelectSpeedsFor(medium);
        // Running is the only grounded step that passes real controller input and the Speed
        // Booster flag here.
        speedState.HandleExtraRunSpeed(
            SamusMovementType.Running,
            controllerInput,
            samus.EquippedItems.HasAny(SamusEquipmentFlags.SpeedBooster),
            medium is not SamusLiquidMedium.NotInLiquid
        );
        UnsignedSixteenSixteen baseSpeed =
            speedState.CalculateBaseSpeed(SamusMovementType.Running);
        // Example: facing left while accelerating gives Left, and facing left in any other mode
        // gives Right; facing right while decelerating gives Right, and facing right in any other
        // mode gives Left.
        bool movingWithFacing =
            speedState.AccelerationMode is SamusAccelerationMode.Accelerating
                or SamusAccelerationMode.Decelerating;
        SamusHorizontalDisplacement direction =
            SamusHorizontalDisplacement.Toward(
                wasFacingLeft == movingWithFacing
                    ? HorizontalDirection.Left
                    : HorizontalDirection.Right,
                samus,
                baseSpeed
            );
        BlockMoveResult lateralResult =
            SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, direction);
        BlockMoveResult groundingResult =
            SamusTerrainMoves.ProbeGroundWithoutSpeed(
                terrain,
                samus,
                frameCounter
            );
        return new GroundedMovementResult(
            lateralResult,
            groundingResult
        );
    }

    /// <summary>
    /// The movement type comes from the turn itself, so its base speed can differ from a plain run.
    /// </summary>
    internal static GroundedMovementResult StepTurningOnGround(
        SamusMovement.GroundTurnMovement movement,
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter
    )
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);
        SamusMovementType movementType = movement.Type;
        SamusHorizontalSpeedState speedState = samus.HorizontalSpeed;
        SamusLiquidMedium medium =
            samus.LiquidPhysics.DetermineMovementMedium(samus);
        speedState.SelectSpeedsFor(medium);
        // No input is passed, so held buttons cannot change extra run speed while Samus turns.
        speedState.HandleExtraRunSpeed(
            movementType,
            GameplayAction.None,
            samus.EquippedItems.HasAny(SamusEquipmentFlags.SpeedBooster),
            medium is not SamusLiquidMedium.NotInLiquid
        );
        UnsignedSixteenSixteen baseSpeed =
            speedState.CalculateBaseSpeed(movementType);
        SamusHorizontalDisplacement direction =
            SamusHorizontalDisplacement.ForPoseDirection(samus, baseSpeed);
        BlockMoveResult lateralResult =
            SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, direction);
        BlockMoveResult groundingResult =
            SamusTerrainMoves.ProbeGroundWithoutSpeed(
                terrain,
                samus,
                frameCounter
            );
        // Runs after the move: the turn still travels at the old speed this frame, and only then
        // is running momentum cancelled and extra run speed set back to zero.
        speedState.CancelRunningMomentum(
            SamusPoseMetadata.ReadFacingDirection(samus));
        speedState.ExtraRunSpeed = default;
        return new GroundedMovementResult(
            lateralResult,
            groundingResult
        );
    }

    /// <summary>
    /// Same steps as turning on the ground, but momentum and extra run speed are left as they are
    /// afterwards.
    /// </summary>
    internal static GroundedMovementResult StepMoonwalking(
        SamusMovement.MoonwalkingMovement movement,
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter
    )
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);
        SamusHorizontalSpeedState speedState = samus.HorizontalSpeed;
        SamusLiquidMedium medium =
            samus.LiquidPhysics.DetermineMovementMedium(samus);
        speedState.SelectSpeedsFor(medium);
        speedState.HandleExtraRunSpeed(
            movement.Type,
            GameplayAction.None,
            samus.EquippedItems.HasAny(SamusEquipmentFlags.SpeedBooster),
            medium is not SamusLiquidMedium.NotInLiquid
        );
        UnsignedSixteenSixteen baseSpeed =
            speedState.CalculateBaseSpeed(movement.Type);
        SamusHorizontalDisplacement direction =
            SamusHorizontalDisplacement.ForPoseDirection(samus, baseSpeed);
        BlockMoveResult lateralResult =
            SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, direction);
        BlockMoveResult groundingResult =
            SamusTerrainMoves.ProbeGroundWithoutSpeed(
                terrain,
                samus,
                frameCounter
            );
        return new GroundedMovementResult(
            lateralResult,
            groundingResult
        );
    }

    /// <summary>
    /// Like standing, this uses zero base speed and clears momentum after the moves, but it has no
    /// shot-animation handling.
    /// </summary>
    internal static GroundedMovementResult StepRanIntoWall(
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter
    )
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);
        SamusHorizontalSpeedState speedState = samus.HorizontalSpeed;
        SamusHorizontalDisplacement direction =
            SamusHorizontalDisplacement.TowardFacing(samus, default);
        BlockMoveResult lateralResult =
            SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, direction);
        BlockMoveResult groundingResult =
            SamusTerrainMoves.ProbeGroundWithoutSpeed(
                terrain,
                samus,
                frameCounter
            );
        speedState.ClearHorizontalMomentum(
            SamusPoseMetadata.ReadFacingDirection(samus)
        );
        return new GroundedMovementResult(
            lateralResult,
            groundingResult
        );
    }

    /// <summary>
    /// Same sequence as ran-into-wall; the facing side is read from the state, not from the pose
    /// value.
    /// </summary>
    internal static GroundedMovementResult StepLanding(
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter
    )
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);
        SamusHorizontalSpeedState speedState = samus.HorizontalSpeed;
        SamusHorizontalDisplacement direction =
            SamusHorizontalDisplacement.TowardFacing(samus, default);
        BlockMoveResult lateralResult =
            SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, direction);
        BlockMoveResult groundingResult =
            SamusTerrainMoves.ProbeGroundWithoutSpeed(
                terrain,
                samus,
                frameCounter
            );
        speedState.ClearHorizontalMomentum(
            SamusPoseMetadata.ReadFacingDirection(samus)
        );
        return new GroundedMovementResult(
            lateralResult,
            groundingResult
        );
    }

    /// <summary>
    /// Unlike the other steps, this one does not check its arguments, so samus must not be null
    /// here.
    /// </summary>
    internal static BlockMoveResult RunNoSpeedCalculationGroundingProbe(
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter
    )
    {
        // The vertical displacement is taken from the kinematics and horizontal speed alone, with
        // no base-speed calculation.
        SignedSixteenSixteen groundingDisplacement =
            SamusExtraDisplacement.CalculateNoSpeedVerticalDisplacement(
                samus.Kinematics,
                samus.HorizontalSpeed
            );
        // Enemy and door-block options are left at their defaults, unlike the elevator carry
        // above.
        return SamusBlockCollision.MoveVertical(
            terrain,
            samus.Kinematics,
            samus,
            samus.Pose,
            new VerticalBlockMove
            {
                Displacement = groundingDisplacement,
                ScanLeftToRight = SamusCadenceDefinitions.BlockScansLeftToRight.IsDue(frameCounter),
            }
        );
    }
}

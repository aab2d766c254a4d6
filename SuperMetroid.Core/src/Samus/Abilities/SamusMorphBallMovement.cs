/*
 * Advances a morphed Samus by one frame through four entry points: rolling on the ground, falling,
 * spring-ball airborne, and morph transition. Each entry first checks its inputs and moves
 * horizontally through `MoveStoppingAtWalls`. It then moves vertically and wraps that vertical
 * `BlockMoveResult` with landed and hit-ceiling flags in a `MorphBallMovementResult`. Vertical
 * movement goes through one of two helpers. `MoveVerticallyWithGravity` applies gravity plus extra
 * displacement. `RunNoSpeedCalculationGroundingProbe` moves by the extra displacement alone when
 * there is no vertical velocity. Falling and bouncing spring-ball frames share
 * `StepMorphedFallingOrBouncing`.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

public static partial class SamusMorphBallMovement
{
    internal static MorphBallMovementResult StepGrounded(
        SamusMovement.GroundedBallMovement movement,
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter)
    {
        Ensure.NotNull(movement, "movement");
        Validate(terrain.Level, samus);

        var movementType = movement.Type;
        var horizontalSpeed = samus.HorizontalSpeed;
        // Speeds are chosen for the current medium (air or liquid) before any speed is calculated
        // from them.
        horizontalSpeed.SelectSpeedsFor(samus.LiquidPhysics.DetermineMovementMedium(samus));
        var stationary = samus.Pose.IsIn(SamusPoseFamily.StationaryBall);

        BlockMoveResult horizontalMoveResult;
        bool landed;
        bool hitCeiling;
        // An accelerating ball in a stationary pose moves with zero displacement, but the wall
        // check still runs in its facing direction.
        if (horizontalSpeed.AccelerationMode == SamusAccelerationMode.Accelerating && stationary)
        {
            var displacement = SamusHorizontalDisplacement.ForPoseDirection(samus, default);
            SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, displacement);
        }
        else
        {
            // No controller action is passed here. The last argument is true whenever Samus is in
            // a medium other than air.
            horizontalSpeed.HandleExtraRunSpeed(
                movementType,
                GameplayAction.None,
                samus.EquippedItems.HasAny(SamusEquipmentFlags.SpeedBooster),
                samus.LiquidPhysics.DetermineMovementMedium(samus) != SamusLiquidMedium.Air);
            var speed = horizontalSpeed.CalculateBaseSpeed(movementType);
            var displacement = SamusHorizontalDisplacement.ForPoseDirection(samus, speed);
            SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, displacement);
        }

        // `landed` can become true only in the gravity branch; the probe reports only
        // `hitCeiling`.
        landed = false;
        var kinematics = samus.Kinematics;
        if (!kinematics.VerticalVelocity.HasNoDirection)
        {
            // The result stored here, and returned, comes from the vertical move.
            horizontalMoveResult = MoveVerticallyWithGravity(terrain, samus, frameCounter, out landed, out hitCeiling);
        }
        else
        {
            horizontalMoveResult = RunNoSpeedCalculationGroundingProbe(terrain, samus, frameCounter, out hitCeiling);
            // After the probe, a stationary accelerating ball has its momentum cleared toward its
            // facing direction.
            if (horizontalSpeed.AccelerationMode == SamusAccelerationMode.Accelerating && stationary)
            {
                horizontalSpeed.ClearHorizontalMomentum(SamusPoseMetadata.ReadFacingDirection(samus));
            }
        }

        return new MorphBallMovementResult(horizontalMoveResult, landed, hitCeiling);
    }

    internal static MorphBallMovementResult StepFalling(
        SamusMovement.FallingBallMovement movement,
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        int frameCounter)
    {
        Ensure.NotNull(movement, "movement");
        Validate(terrain.Level, samus);

        var movementType = movement.Type;
        var horizontalSpeed = samus.HorizontalSpeed;
        // With neither Left nor Right held and no acceleration, momentum is cleared before the
        // shared falling step computes speed.
        if ((controllerInput & (GameplayAction.Left | GameplayAction.Right)) == 0 &&
            horizontalSpeed.AccelerationMode == SamusAccelerationMode.NoAcceleration)
        {
            horizontalSpeed.ClearHorizontalMomentum(SamusPoseMetadata.ReadFacingDirection(samus));
        }

        return StepMorphedFallingOrBouncing(terrain, samus, controllerInput, frameCounter, movementType);
    }

    /// <summary>
    /// Shared by falling balls and bouncing spring balls. Horizontal movement always goes through
    /// the wall check, even with zero displacement, and vertical movement depends on the bounce
    /// state.
    /// </summary>
    private static MorphBallMovementResult StepMorphedFallingOrBouncing(
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        int frameCounter,
        SamusMovementType movementType)
    {
        var horizontalSpeed = samus.HorizontalSpeed;
        horizontalSpeed.SelectSpeedsFor(samus.LiquidPhysics.DetermineMovementMedium(samus));

        var movingHorizontally = (controllerInput & (GameplayAction.Left | GameplayAction.Right)) != 0;
        // The aerial speed is computed even when the coasting branch below discards it.
        var speed = horizontalSpeed.CalculateAerialBaseSpeed(movementType);

        SamusHorizontalDisplacement horizontalDisplacement;
        // Coasting (no acceleration and no left/right input) zeroes the base speed and moves zero
        // pixels.
        if (horizontalSpeed.AccelerationMode == SamusAccelerationMode.NoAcceleration && !movingHorizontally)
        {
            horizontalSpeed.BaseSpeed = default;
            horizontalDisplacement = SamusHorizontalDisplacement.ForPoseDirection(samus, default);
        }
        else
        {
            horizontalDisplacement = SamusHorizontalDisplacement.ForPoseDirection(samus, speed.Speed);
        }

        SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, horizontalDisplacement);

        BlockMoveResult verticalMoveResult;
        bool landed;
        bool hitCeiling;
        // While bouncing with no knockback, an extra-only vertical displacement replaces the
        // gravity step. Velocity is reset to `FallFromRest` and only that extra amount is moved.
        if (samus.MorphBallBounceState.HasValue && samus.Knockback is SamusKnockback.NoKnockback)
        {
            if (SamusExtraDisplacement.CalculateExtraOnlyVerticalDisplacement(samus.Kinematics) is { } extraDisplacement)
            {
                samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.FallFromRest;
                verticalMoveResult = SamusTerrainMoves.MoveVertically(terrain, samus, extraDisplacement, frameCounter);
                // A negative displacement is upward. A collision counts as landing when moving
                // down or by zero, and as hitting the ceiling when moving up.
                landed = !extraDisplacement.IsNegative && verticalMoveResult.Collided;
                hitCeiling = extraDisplacement.IsNegative && verticalMoveResult.Collided;
            }
            else
            {
                verticalMoveResult = MoveVerticallyWithGravity(terrain, samus, frameCounter, out landed, out hitCeiling);
            }
        }
        else
        {
            verticalMoveResult = MoveVerticallyWithGravity(terrain, samus, frameCounter, out landed, out hitCeiling);
        }

        return new MorphBallMovementResult(verticalMoveResult, landed, hitCeiling);
    }

    internal static MorphBallMovementResult StepSpringBallInAir(
        SamusMovement.SpringBallInAirMovement movement,
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        int frameCounter)
    {
        Ensure.NotNull(movement, "movement");
        Validate(terrain.Level, samus);

        // A bouncing spring ball takes the same path as a falling ball.
        if (samus.MorphBallBounceState.HasValue)
        {
            return StepMorphedFallingOrBouncing(terrain, samus, controllerInput, frameCounter, movement.Type);
        }

        var movementType = movement.Type;
        var horizontalSpeed = samus.HorizontalSpeed;
        horizontalSpeed.SelectSpeedsFor(samus.LiquidPhysics.DetermineMovementMedium(samus));
        var kinematics = samus.Kinematics;

        // A rising jump is cut short when Jump is released or the apex is passed, and it restarts
        // as a fall from rest.
        if (kinematics.VerticalVelocity.IsRising &&
            ((controllerInput & GameplayAction.Jump) == 0 || kinematics.VerticalVelocity.HasPassedApex))
        {
            kinematics.VerticalVelocity = SamusVerticalVelocity.FallFromRest;
        }

        var speed = horizontalSpeed.CalculateAerialBaseSpeed(movementType);
        var movingHorizontally = (controllerInput & (GameplayAction.Left | GameplayAction.Right)) != 0;
        SignedSixteenSixteen horizontalScreenDisplacement;
        HorizontalDirection? horizontalCollisionDirection = null;
        // Unlike the other steps, coasting here skips `MoveStoppingAtWalls` entirely.
        // `horizontalCollisionDirection` stays null, so the move below is not made.
        if (horizontalSpeed.AccelerationMode == SamusAccelerationMode.NoAcceleration && !movingHorizontally)
        {
            horizontalSpeed.BaseSpeed = default;
            horizontalScreenDisplacement = SignedSixteenSixteen.Zero;
        }
        else
        {
            var displacement = SamusHorizontalDisplacement.ForPoseDirection(samus, speed.Speed);
            horizontalScreenDisplacement = displacement.Displacement;
            horizontalCollisionDirection = displacement.CollisionDirection;
        }

        if (horizontalCollisionDirection is { } horizontalDirection)
        {
            var displacement = new SamusHorizontalDisplacement(horizontalScreenDisplacement, horizontalDirection);
            SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, displacement);
        }

        var verticalMoveResult = MoveVerticallyWithGravity(terrain, samus, frameCounter, out var landed, out var hitCeiling);
        return new MorphBallMovementResult(verticalMoveResult, landed, hitCeiling);
    }

    /// <summary>
    /// Moves zero pixels horizontally. The returned hit-ceiling flag is always false, because both
    /// vertical paths discard it.
    /// </summary>
    internal static MorphBallMovementResult StepTransition(SamusTerrain terrain, SamusState samus, int frameCounter)
    {
        Validate(terrain.Level, samus);

        var displacement = SamusHorizontalDisplacement.ForPoseDirection(samus, default);
        SamusTerrainMoves.MoveStoppingAtWalls(terrain, samus, displacement);

        BlockMoveResult verticalMoveResult;
        var landed = false;
        var kinematics = samus.Kinematics;
        if (kinematics.VerticalVelocity.HasNoDirection)
        {
            verticalMoveResult = RunNoSpeedCalculationGroundingProbe(terrain, samus, frameCounter, out _);
        }
        else
        {
            verticalMoveResult = MoveVerticallyWithGravity(terrain, samus, frameCounter, out landed, out _);
            // Landing during a transition stops vertical motion and ends any bounce.
            if (landed)
            {
                kinematics.VerticalVelocity = SamusVerticalVelocity.Still;
                samus.MorphBallBounceState = null;
            }
        }

        return new MorphBallMovementResult(verticalMoveResult, landed, false);
    }

    private static BlockMoveResult MoveVerticallyWithGravity(
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter,
        out bool landed,
        out bool hitCeiling)
    {
        var kinematics = samus.Kinematics;
        // Once past the apex, velocity restarts from a fall from rest before gravity is applied.
        if (kinematics.VerticalVelocity.HasPassedApex)
        {
            kinematics.VerticalVelocity = SamusVerticalVelocity.FallFromRest;
        }
        // The displacement is read before gravity updates the velocity, so this frame moves by the
        // previous velocity plus any extra displacement.
        var preExtraDisplacement = kinematics.VerticalVelocity.Displacement;
        kinematics.VerticalVelocity = kinematics.VerticalVelocity.AfterGravity(
            kinematics.YAcceleration,
            5);
        var displacement = SamusExtraDisplacement.AddToVerticalSpeedDisplacement(kinematics, preExtraDisplacement);
        var moveResult = SamusTerrainMoves.MoveVertically(terrain, samus, displacement, frameCounter);
        // A collision while moving up is a ceiling hit; a collision while moving down or by zero
        // is a landing.
        hitCeiling = displacement.IsNegative && moveResult.Collided;
        landed = !displacement.IsNegative && moveResult.Collided;
        return moveResult;
    }

    /// <summary>
    /// Moves by the displacement computed without vertical speed. Only the ceiling flag is
    /// reported, and callers treat the result as not landed.
    /// </summary>
    private static BlockMoveResult RunNoSpeedCalculationGroundingProbe(
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter,
        out bool hitCeiling)
    {
        var displacement = SamusExtraDisplacement.CalculateNoSpeedVerticalDisplacement(
            samus.Kinematics,
            samus.HorizontalSpeed);
        var moveResult = SamusTerrainMoves.MoveVertically(terrain, samus, displacement, frameCounter);
        hitCeiling = displacement.IsNegative && moveResult.Collided;
        return moveResult;
    }

    /// <summary>
    /// Shared null checks for the terrain's level and the Samus state at each entry point.
    /// </summary>
    private static void Validate(RoomLevelData level, SamusState samus)
    {
        Ensure.NotNull(level, "level");
        Ensure.NotNull(samus, "samus");
    }
}

using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The horizontal movement of the grounded postures the
/// classic-native core ports. A crouching frame is the ordinary
/// crouch bit walk on the cocked rail: it changes the running
/// current of the horizontal-movement subroutine and nothing of the
/// movement around it. The transition between the standing and
/// crouched animations is the pose catalogue's in
/// <c>Samus.Poses.Standing.Crouching.Transition.cs</c>; what this
/// pass does is the horizontal displacement the transition's
/// routines share, which no entry owns and which is ported once.
/// </summary>
public static partial class SamusPostureMovement
{
    /// <summary>
    /// One crouching frame: the crouch bit's walk off the keyboard,
    /// wall contact cancelling the bit with its zeroing flush, and
    /// the classic-native rail cocked, which runs the air hit box
    /// against the slopes and commits the fixed point through the
    /// pixel with the level-walk direction. The displacement starts
    /// from a zero base speed, whatever speed the body left the
    /// preceding frame with, and the horizontal speed is cleared
    /// afterwards. The support probe is the crouching rail's: unlike
    /// the ball, it pulls through mid-air, because the floor it
    /// probes went through its own level-walk departure the same
    /// frame and its attach is from the frame before the launch.
    /// </summary>
    internal static GroundedMovementResult StepCrouching(
        SamusMovement.CrouchingMovement movement,
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter)
    {
        Ensure.NotNull(movement, nameof(movement));
        // Only the level inside terrain and Samus are checked here, and the same checks run before
        // the transition step.
        Validate(terrain.Level, samus);

        GroundedMovementResult result = MoveWithZeroBaseSpeed(
            terrain,
            samus,
            frameCounter);
        // The speed is cleared after the move, so the next frame starts from rest.
        // StepCrouchStandTransition leaves this speed alone.
        samus.HorizontalSpeed.ClearHorizontalVelocity();
        return result;
    }

    /// <summary>
    /// One frame of the grounded crouch transition: the same
    /// zero-based horizontal movement and departure probes
    /// <see cref="StepCrouching"/> runs, without clearing the
    /// Samus-owned horizontal speed afterwards.
    /// </summary>
    internal static GroundedMovementResult StepCrouchStandTransition(
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter)
    {
        // Unlike StepCrouching, this step does not clear the speed afterwards, so any speed
        // carried into the transition survives it.
        Validate(terrain.Level, samus);
        return MoveWithZeroBaseSpeed(
            terrain,
            samus,
            frameCounter);
    }

    private static GroundedMovementResult MoveWithZeroBaseSpeed(SamusTerrain terrain,
                                                               SamusState samus,
                                                               int frameCounter)
    {
        // The default value is a zero base speed, so the displacement never builds on the speed
        // the body arrived with.
        SamusHorizontalDisplacement step = SamusHorizontalDisplacement.TowardFacing(
            samus,
            default(UnsignedSixteenSixteen));
        // The wall stop runs before the ground probe, so the probe starts from the position after
        // any wall clamp.
        BlockMoveResult move = SamusTerrainMoves.MoveStoppingAtWalls(
            terrain,
            samus,
            step);
        // The frame counter goes only to the ground probe, and the wall move never sees it.
        BlockMoveResult probe = SamusTerrainMoves.ProbeGroundWithoutSpeed(terrain, samus, frameCounter);
        return new GroundedMovementResult(move, probe);
    }

    private static void Validate(RoomLevelData level, SamusState samus)
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(samus, nameof(samus));
    }

    /// <summary>
    /// Only the name is registered, because this class keeps no static state of its own.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusPostureMovement))) return;
        __registry.Name(typeof(SamusPostureMovement), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusPostureMovement", Array.Empty<Type>()));
    }
}

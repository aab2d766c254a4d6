/*
 * Runs Draygon's goop attack as per-frame steps that share one DraygonEnemyState. Setup places
 * Draygon at one side at height 384 and gives it the approach velocity. The approach step rides
 * the wavy path until Draygon is within 208 pixels of Samus horizontally, then arms 16 shots. The
 * firing step may start shooting animations until shots run out or Draygon leaves the arena, and
 * the exit step then hands control to the exit step with the pass direction reversed.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// Drives Draygon's goop attack passes across the room.
/// </summary>
internal sealed partial class DraygonGoop
{
    private readonly EnemyRoomBinding _room;
    private readonly DraygonTurrets _turrets;
    private readonly DraygonMovement _movement;

    internal DraygonGoop(
        EnemyRoomBinding room,
        DraygonTurrets turrets,
        DraygonMovement movement)
    {
        _room = room;
        _turrets = turrets;
        _movement = movement;
    }

    internal void SetupDraygonGoopPass(
        DraygonEnemyState state,
        HorizontalDirection direction,
        SamusState samus,
        int frameCounter,
        DraygonPhaseStep exit)
    {
        // Turret cadence is observed here only on rightward passes, while the approach step
        // observes it on every frame.
        if (direction == HorizontalDirection.Right)
        {
            _turrets.ObserveDraygonTurretCadence(samus, frameCounter);
        }

        // A rightward pass starts off-room at -80, and a leftward pass starts at RightSideResetX;
        // 384 is the centre line of the oscillation in MoveDraygonAlongGoopPath.
        state.Body.Position = state.Body.Position.WithWhole(new Position16<RoomPixels>(
            direction == HorizontalDirection.Right
                ? OffRoomPlaces.Place(-80)
                : state.RightSideResetX,
            384));
        state.SwoopVelocity = TowardDirection.Toward(
            DraygonSwoopDefinitions.GoopApproachSpeed,
            direction);
        // Resetting the angle makes each pass begin its vertical wave from the same phase.
        state.GoopYOscillationAngle = RotationAngle.Zero;
        state.Step = DraygonPhaseSteps.GoopApproach(exit);
        state.BodyPart.StartAnimation(direction == HorizontalDirection.Right
            ? DraygonSegment.GoopForwardPosition
            : DraygonSegment.GoopReversePosition);
        state.Facing = direction;
    }

    internal void ApproachSamusForDraygonGoop(
        DraygonEnemyState state,
        SamusState samus,
        int frameCounter,
        DraygonPhaseStep exit)
    {
        _turrets.ObserveDraygonTurretCadence(samus, frameCounter);
        _movement.SpawnPeriodicDraygonBreathBubble(state);

        // Distance is measured with DistanceAcrossRoomEdge because Draygon may still be off-room;
        // returning skips movement on the frame the tail step begins.
        if (DistanceAcrossRoomEdge.Between(
                state.Body.Position.X.Whole,
                samus.Position.X.Whole) < 208)
        {
            state.Step = DraygonPhaseSteps.GoopTail(exit);
            state.GoopShotsLeft.LastFor(16);
            return;
        }

        MoveDraygonAlongGoopPath(state);
    }

    internal void FireDraygonGoop(
        DraygonEnemyState state,
        HorizontalDirection direction,
        SamusState samus,
        int frameCounter,
        DraygonPhaseStep exit)
    {
        if (direction == HorizontalDirection.Right)
        {
            _turrets.ObserveDraygonTurretCadence(samus, frameCounter);
        }

        // A nonzero slowdown level on Samus diverts to a grab attempt before any shot or movement
        // this frame.
        if (samus.SlowdownLevel != 0)
        {
            state.Step = DraygonPhaseSteps.TryGrabSamus();
            return;
        }

        // The shot counter advances only on frames the random roll accepts; once it runs out,
        // firing ends without moving that frame.
        if (DraygonRandomDefinitions.GoopVolleySteps.IsTakenBy(_room.Random.Read()))
        {
            if (state.GoopShotsLeft.StepRunsOut())
            {
                FinishDraygonGoopFiring(state, direction, exit);
                return;
            }

            state.BodyPart.StartAnimation(direction == HorizontalDirection.Right
                ? DraygonSegment.ShootingForwardPosition
                : DraygonSegment.ShootingReversePosition);
        }

        MoveDraygonAlongGoopPath(state);
        // Leaving the arena also ends firing, even with shots left.
        if (HasLeftArena(state, direction))
        {
            FinishDraygonGoopFiring(state, direction, exit);
        }
    }

    /// <summary>
    /// Rightward passes count as gone once X is inside the room and at least 672; leftward passes
    /// count as gone once X lies before the room and beyond -80.
    /// </summary>
    private static bool HasLeftArena(
        DraygonEnemyState state,
        HorizontalDirection direction)
    {
        int enemyX = state.Body.Position.X.Whole;
        return direction == HorizontalDirection.Right
            ? !OffRoomPlaces.LiesBeforeRoom(enemyX) &&
                enemyX >= 672
            : OffRoomPlaces.LiesBeforeRoom(enemyX) &&
                DistanceAcrossRoomEdge.LiesBefore(enemyX, -80);
    }

    private static void FinishDraygonGoopFiring(
        DraygonEnemyState state,
        HorizontalDirection direction,
        DraygonPhaseStep exit)
    {
        // Closes the eye on the side Draygon faces and moves to recovery, which keeps the same
        // exit.
        state.ArmsPart.StartAnimation(direction == HorizontalDirection.Right
            ? DraygonSegment.ArmsRightEyeClosedPosition
            : DraygonSegment.ArmsLeftEyeClosedPosition);
        state.Step = DraygonPhaseSteps.GoopRecovery(exit);
    }

    internal void ExitDraygonGoopPass(
        DraygonEnemyState state,
        HorizontalDirection direction,
        SamusState samus,
        DraygonPhaseStep exit)
    {
        _movement.SpawnPeriodicDraygonBreathBubble(state);

        // Only leftward passes can be diverted to a grab during the exit.
        if (direction != HorizontalDirection.Right && samus.SlowdownLevel != 0)
        {
            state.Step = DraygonPhaseSteps.TryGrabSamus();
            return;
        }

        MoveDraygonAlongGoopPath(state);
        if (!HasLeftArena(state, direction))
        {
            return;
        }

        // Both branches resume the exit step and flip the pass direction; a rightward pass parks
        // at X 592, a leftward one off-room at -80.
        if (direction == HorizontalDirection.Right)
        {
            state.Step = exit;
            state.PassDirection = HorizontalDirection.Left;
            state.Body.Position = state.Body.Position.WithWholeX(592);
        }
        else
        {
            state.Step = exit;
            state.PassDirection = HorizontalDirection.Right;
            state.Body.Position = OffRoomPlaces.WithWholeX(state.Body.Position, -80);
        }

        // Either way Draygon is parked off-room vertically at -80.
        state.Body.Position = OffRoomPlaces.WithWholeY(state.Body.Position, -80);
    }

    internal static void MoveDraygonAlongGoopPath(DraygonEnemyState state)
    {
        // Y stays 384 plus a cosine term of radius 32, so the path runs from 352 to 416; the angle
        // advances one step per call before the horizontal move.
        state.Body.Position = state.Body.Position.WithWholeY(384 + EnemyMath.CircleCosinePixels(
            state.GoopYOscillationAngle.ToTrigonometryAngle(),
            32));
        state.GoopYOscillationAngle = state.GoopYOscillationAngle.TurnedBySteps(1);
        DraygonMovement.MoveDraygonHorizontally(state);
    }
}

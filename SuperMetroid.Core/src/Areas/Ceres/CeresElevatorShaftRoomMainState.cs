using System;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// The shaft rotation after the elevator door has been destroyed. Holds each tilt for its own number
/// of updates; when the hold runs out, applies the tilt to the floor transform and sweeps on to the
/// next tilt. With departure allowed, also detects Samus standing still in the shaft entrance to pose
/// her for the elevator and lock out the player.
/// </summary>
public sealed partial class CeresElevatorShaftRoomMainState : IStateGraphNode
{
    /// <summary>
    /// Receives the report of each tilt waiting to be applied, together with its sweep direction.
    /// </summary>
    private readonly ShaftTurnSetsDebrisWait _handOver;

    /// <summary>
    /// The forward sweep stops one step short of full clockwise and then jumps to full clockwise as
    /// the first backward tilt, so each extreme is applied once per swing, never twice in a row.
    /// </summary>
    private static readonly CeresShaftTilt LastForwardTilt = CeresShaftTilt.FullClockwise.OneStepAnticlockwise;
    private static readonly CeresShaftTilt LastBackwardTilt = CeresShaftTilt.FullAnticlockwise.OneStepClockwise;

    internal CeresShaftTilt Tilt { get; set; }
    internal CeresShaftSweep Sweep { get; set; }
    /// <summary>
    /// Starts at 60, so the first tilt is applied only after this many updates with the door
    /// destroyed.
    /// </summary>
    internal UpdateCountdown Hold { get; } = UpdateCountdown.Lasting(60);
    public TurningFloorTransform Transform { get; private set; } = CreateInitialTransform();

    public CeresElevatorShaftRoomMainState(ShaftTurnSetsDebrisWait handOver)
    {
        _handOver = Ensure.NotNull(handOver);
        Tilt = CeresShaftTilt.Level;
        // Sweep still has its default value here and must be Forward or Backward, otherwise
        // LeaveTurnStep throws.
        LeaveTurnStep();
    }

    /// <summary>
    /// One update. Returns the floor transform, whether a tilt step completed this update, and
    /// whether Samus was locked out for the elevator departure.
    /// </summary>
    public CeresElevatorShaftRoomMainResult Step(SamusState samus, bool elevatorDoorDestroyed, bool allowDeparture)
    {
        Ensure.NotNull(samus);
        // Until the door is destroyed, the hold does not count down and departure is never
        // checked.
        if (!elevatorDoorDestroyed)
        {
            return new CeresElevatorShaftRoomMainResult(Transform, TiltChanged: false, CeresShaftOutcome.Nothing);
        }

        // Checked on every update, not only on tilt steps, so the lockout does not wait for the
        // hold to run out.
        bool departureTriggered = allowDeparture && IsInsideDepartureTrigger(samus);
        if (departureTriggered)
        {
            bool facingLeft = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left);
            samus.ChangePose(facingLeft ? SamusPoseId.FacingLeftNormalPose : SamusPoseId.FacingRightNormalPose);
            // The new pose changes Samus's collision size, so the radii are refreshed before
            // anything else reads them.
            SamusPoseMetadata.RefreshCollisionRadii(samus);
            samus.Control.LockOutPlayer();
        }

        if (Hold.IsRunning)
        {
            Hold.Count();
            return new CeresElevatorShaftRoomMainResult(Transform, TiltChanged: false,
                departureTriggered ? CeresShaftOutcome.LockedOut : CeresShaftOutcome.Nothing);
        }

        // One less than HoldUpdates, because the update that applies the tilt counts as part of
        // its hold.
        Hold.Restart(Tilt.HoldUpdates - 1);
        // Applies the current tilt; Tilt then moves on to the next tilt, which waits for the next
        // hold to run out.
        Transform = new TurningFloorTransform(Tilt.Radians, CeresShaftRotationDefinitions.RotationCenter);
        if (Sweep == CeresShaftSweep.Backward)
        {
            if (Tilt == LastBackwardTilt) { Sweep = CeresShaftSweep.Forward; }
            Tilt = Tilt.OneStepAnticlockwise;
        }
        else
        {
            if (Tilt == LastForwardTilt) { Sweep = CeresShaftSweep.Backward; Tilt = CeresShaftTilt.FullClockwise; }
            else { Tilt = Tilt.OneStepClockwise; }
        }

        // Reports the next pending tilt, not the one just applied.
        LeaveTurnStep();
        return new CeresElevatorShaftRoomMainResult(Transform, TiltChanged: true,
            departureTriggered ? CeresShaftOutcome.LockedOut : CeresShaftOutcome.Nothing);
    }

    private static bool IsInsideDepartureTrigger(SamusState samus)
    {
        // The box is X 113–144 and Y 75–127 in whole pixels, and Samus must not be moving
        // vertically, so a jump or fall through it does not trigger.
        return samus.Position.X.Whole > 112
               && samus.Position.X.Whole <= 144
               && samus.Position.Y.Whole >= CeresElevatorDepartureDefinitions.TriggerTopY
               && samus.Position.Y.Whole < 128
               && !samus.Kinematics.VerticalVelocity.IsMoving;
    }

    private void LeaveTurnStep()
    {
        switch (Sweep)
        {
            case CeresShaftSweep.Forward: _handOver.LeaveForwardTurnStep(Tilt.StepsFromFullAnticlockwise); break;
            case CeresShaftSweep.Backward: _handOver.LeaveBackwardTurnStep(Tilt.StepsFromFullAnticlockwise); break;
            default: throw new InvalidOperationException($"Undefined {nameof(CeresShaftSweep)} {Sweep}.");
        }
    }

    private static TurningFloorTransform CreateInitialTransform()
        => TurningFloorTransform.Level(CeresShaftRotationDefinitions.RotationCenter);
}

/*
 * Tracks the last committed pose and last two movement types; each commit shifts movements back
 * one slot, so the wall-jump probe sees movement from two commits ago.
 */
using System.Text.Json.Serialization;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Samus.Poses;

public sealed partial class SamusPoseHistoryState
{
    public SamusPoseId PreviousPose { get; private set; }
    internal SamusMovementType PreviousMovement { get; set; }
    internal SamusMovementType MovementBeforePrevious { get; set; }

    public bool AllowsWallJumpProbe =>
        MovementBeforePrevious is SamusMovementType.SpinJumping or SamusMovementType.WallJumping;

    public void CommitTransition(SamusPoseId pose, SamusMovementType movement)
    {
        // Must precede the next assignment, or both slots would hold the new movement.
        MovementBeforePrevious = PreviousMovement;
        PreviousPose = pose;
        PreviousMovement = movement;
    }
}

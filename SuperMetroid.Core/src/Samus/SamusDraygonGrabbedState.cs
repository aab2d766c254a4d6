/*
 * Tracks Samus being held by another object. Begin moves her into the held pose and gives movement
 * to the hold. CheckDraygonEscape counts distinct direction presses until the shared count reaches
 * the escape threshold. CarryTo pins her relative to the holder and reports an escape once. Phase
 * goes from Inactive to Held, then optionally to HeldMovementTakenOver. An escape then moves it to
 * ReleasedUnseen, while a force-release returns it straight to Inactive.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus;

/// <summary>The state retained while another object holds Samus.</summary>
public sealed partial class SamusDraygonGrabbedState
{
    /// <summary>
    /// Counter passed in at construction; Begin clears its escape presses and each counted
    /// direction press adds one.
    /// </summary>
    internal readonly SharedEscapeAndDrainCount<SamusSuitPickupStage> escapePresses;

    internal SamusDraygonGrabbedState(
        SharedEscapeAndDrainCount<SamusSuitPickupStage> escapePresses)
    {
        this.escapePresses = Ensure.NotNull(escapePresses);
    }

    internal SamusDraygonHoldPhase Phase { get; set; }

    /// <summary>Convenience alias derived from <see cref="Phase"/>.</summary>
    public bool IsActive => Phase is SamusDraygonHoldPhase.Held or SamusDraygonHoldPhase.HeldMovementTakenOver;

    /// <summary>True iff the Draygon-held movement handler may step position this frame.</summary>
    public bool OwnsMovement => Phase == SamusDraygonHoldPhase.Held;

    /// <summary>Yield movement control to another handler while Samus stays held.</summary>
    internal void RelinquishMovement()
    {
        // Only Held yields; in any other phase this call leaves Phase unchanged, so it cannot
        // revive a released hold.
        if (Phase == SamusDraygonHoldPhase.Held)
        {
            Phase = SamusDraygonHoldPhase.HeldMovementTakenOver;
        }
    }

    /// <summary>The directions last counted as an escape press.</summary>
    public GameplayAction PreviousDirectionsPressed { get; private set; }

    /// <summary>Start the grab in source order: held pose, then detector state.</summary>
    public void Begin(SamusState samus, HorizontalDirection draygonFacing)
    {
        Ensure.NotNull(samus);
        // Any facing other than Right selects the left-facing held pose.
        samus.ChangePose(draygonFacing == HorizontalDirection.Right
            ? SamusPoseId.DraygonGrabbedNeutralRightPose
            : SamusPoseId.DraygonGrabbedNeutralLeftPose);
        // Radii are refreshed right after the pose change so they match the new pose.
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        Phase = SamusDraygonHoldPhase.Held;
        escapePresses.ClearEscapePresses();
        SamusMovementHandOver.ToDraygonHold(samus);
        // Reset so the first direction pressed after the grab is always counted.
        PreviousDirectionsPressed = GameplayAction.None;
        samus.CommitPoseHistory();
        samus.CuePose.Forget();
    }

    /// <summary>Draygon's carrying placement: 8 pixels toward its facing and 40 pixels down.</summary>
    public bool CarryTo(SamusState samus, Position16<RoomPixels> ownerPosition,
        HorizontalDirection draygonFacing)
    {
        Ensure.NotNull(samus);
        // ReleasedUnseen is accepted along with both held phases, so the call after an escape
        // still places Samus once before reporting it.
        if (Phase is SamusDraygonHoldPhase.Inactive)
        {
            throw new InvalidOperationException(
                "Draygon places only a held Samus or one whose escape it has not yet seen.");
        }

        // Only the whole-pixel part is set. Example: holder at (100, 50) facing right gives (108,
        // 90); facing left gives (92, 90).
        samus.Position = samus.Position.WithWhole(ownerPosition
            + new Offset16<RoomPixels>(TowardDirection.Toward(8, draygonFacing), 40));
        // True once per escape, because ReleasedUnseen is consumed here; a further call then
        // throws because the phase is Inactive.
        bool releasedEscape = Phase == SamusDraygonHoldPhase.ReleasedUnseen;
        if (releasedEscape)
        {
            Phase = SamusDraygonHoldPhase.Inactive;
        }
        return releasedEscape;
    }

    /// <summary>The Draygon-held movement handler.</summary>
    public static void StepMovement(SamusState samus)
    {
        Ensure.NotNull(samus);
        // Throws unless the pose's movement type is DraygonHeld; the step itself only clears the
        // last vertical collision result and does not move Samus.
        EnsureDraygonHeldMovement(samus);
        samus.ForgetVerticalCollisionResult();
    }

    /// <summary>Return true on the frame enough direction presses free Samus.</summary>
    public bool CheckDraygonEscape(
        SamusState samus,
        GameplayAction newlyPressedInput)
    {
        Ensure.NotNull(samus);
        EnsureGrabbed();

        // Only the four direction bits are kept, so non-direction buttons never count.
        GameplayAction directions = newlyPressedInput
            & (GameplayAction.Up | GameplayAction.Down | GameplayAction.Left | GameplayAction.Right);
        bool counted = false;
        // A press counts only when its direction set differs from the last counted one. Left then
        // Left counts once, while Left, Right, Left counts three times.
        if (directions != GameplayAction.None && directions != PreviousDirectionsPressed)
        {
            PreviousDirectionsPressed = directions;
            escapePresses.CountEscapePress();
            counted = true;
        }

        // The threshold is tested only on a counting frame, so release happens on the press that
        // makes the count reach EscapePresses.
        bool escaped = counted && escapePresses.EscapePressesReach(
            SamusDraygonHoldDefinitions.EscapePresses);
        if (escaped)
        {
            Release(samus);
        }
        return escaped;
    }

    /// <summary>
    /// Escape path: ReleasedUnseen lets the next CarryTo call place Samus and return true.
    /// </summary>
    internal void Release(SamusState samus)
    {
        LetGo(samus);
        Phase = SamusDraygonHoldPhase.ReleasedUnseen;
    }

    /// <summary>A force-release: Draygon's own check never observes the next frame as an escape.</summary>
    public void ReleaseByDraygon(SamusState samus)
    {
        // Skips ReleasedUnseen, so a later CarryTo throws instead of reporting an escape.
        LetGo(samus);
        Phase = SamusDraygonHoldPhase.Inactive;
    }

    /// <summary>
    /// Shared by both releases. It picks a moving pose from the current facing and refreshes the
    /// radii before handing movement back. It then zeroes base speed and vertical velocity, clears
    /// any morph-ball bounce and sets acceleration so Samus starts from rest.
    /// </summary>
    private static void LetGo(SamusState samus)
    {
        Ensure.NotNull(samus);
        bool facingLeft = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left);
        samus.ChangePoseRestartingIfChanged(facingLeft
            ? SamusPoseId.MovingLeftNormalPose
            : SamusPoseId.MovingRightNormalPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        SamusMovementHandOver.FromDraygonHold(samus);
        samus.CommitPoseHistory();
        samus.HorizontalSpeed.BaseSpeed = default;
        samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Still;
        samus.MorphBallBounceState = null;
        samus.HorizontalSpeed.AccelerationMode = SamusAccelerationMode.Accelerating;
    }

    /// <summary>
    /// Held and HeldMovementTakenOver pass; Inactive and ReleasedUnseen throw.
    /// </summary>
    private void EnsureGrabbed()
    {
        if (!IsActive)
        {
            throw new InvalidOperationException(
                "Draygon's escape check requires Draygon to have grabbed Samus first.");
        }
    }

    private static void EnsureDraygonHeldMovement(SamusState samus)
    {
        if (SamusPoseMetadata.ReadMovementType(samus.Pose) != SamusMovementType.DraygonHeld)
        {
            throw new InvalidOperationException(
                "Draygon-held movement requires a pose of the Draygon-held movement type, not " +
                $"{samus.Pose}.");
        }
    }
}

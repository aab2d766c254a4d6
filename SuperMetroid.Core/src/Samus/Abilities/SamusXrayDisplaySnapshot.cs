/*
 * Builds a read-only per-frame snapshot of Samus's X-ray fan beam for display, or null when
 * nothing should be drawn. Capture copies the X-ray fields, whole-pixel position, facing and
 * crouch state from SamusState, and uses the last beam step to flag the finishing frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

/*
 * Short visible fan-beam state.
 */
[StateGraph]
public readonly partial record struct SamusXrayDisplaySnapshot(
    bool FinishedThisFrame,
    XrayWarmUp WarmUp,
    XrayBeamPhase BeamPhase,
    XrayClosing Closing,
    RotationAngle Angle,
    TrigonometryAngle AngularWidth,
    Position16<RoomPixels> SamusPosition,
    HorizontalDirection Facing,
    bool Crouching)
{
    /// <summary>
    /// A null lastBeamStep counts as not finished, so only an active X-ray then yields a snapshot.
    /// </summary>
    public static SamusXrayDisplaySnapshot? Capture(
        SamusState samus,
        XrayBeamStepResult? lastBeamStep)
    {
        Ensure.NotNull(samus);

        /*
         * FINISH samples the same-frame beam result because RunXrayAbility
         * clears beam phase before display capture.
         */
        var finished = lastBeamStep is { Completed: true, PhaseAtStart: XrayBeamPhase.Finish };
        // Example: X-ray inactive but the step completed its Finish phase gives a snapshot with
        // FinishedThisFrame true.
        if (!samus.Xray.IsActive && !finished)
            return null;

        // Any facing other than Left is recorded as Right, and Crouching is true only for the
        // Crouching movement type.
        return new SamusXrayDisplaySnapshot(
            finished,
            samus.Xray.WarmUp,
            samus.Xray.BeamPhase,
            samus.Xray.Closing,
            samus.Xray.Angle,
            samus.Xray.AngularWidth,
            samus.Position.Whole,
            SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left)
                ? HorizontalDirection.Left
                : HorizontalDirection.Right,
            SamusPoseMetadata.ReadMovementType(samus) == SamusMovementType.Crouching);
    }
}

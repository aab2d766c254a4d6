/*
 * Represents Ridley's body cues as a closed set: a move by a room-pixel offset, a claw-height
 * change, a facing flip, or a signal tagged with a kind. Callers branch on a cue by passing a
 * cases object and their own context to Match. Match then calls the one handler that fits the
 * concrete record.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal abstract partial record RidleyBodyCue : IStateGraphNode
{
    /// <summary>
    /// A private constructor means only types nested inside RidleyBodyCue can derive from it.
    /// </summary>
    private RidleyBodyCue()
    {
    }

    /// <summary>
    /// Each override passes itself to its matching handler, so the handler sees that record's data.
    /// </summary>
    internal abstract TResult Match<TContext, TResult>(
        RidleyBodyCueCases<TContext, TResult> cases,
        TContext context);

    internal sealed partial record Move(
        Offset16<RoomPixels> Displacement) : RidleyBodyCue, IStateGraphNode
    {
        internal override TResult Match<TContext, TResult>(
            RidleyBodyCueCases<TContext, TResult> cases,
            TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).Move(this, context);
    }

    internal sealed partial record SetClawHeight(
        RidleyClawHeight Height) : RidleyBodyCue, IStateGraphNode
    {
        internal override TResult Match<TContext, TResult>(
            RidleyBodyCueCases<TContext, TResult> cases,
            TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).SetClawHeight(this, context);
    }

    internal sealed partial record Flip(
        HorizontalDirection Facing) : RidleyBodyCue, IStateGraphNode
    {
        internal override TResult Match<TContext, TResult>(
            RidleyBodyCueCases<TContext, TResult> cases,
            TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).Flip(this, context);
    }

    internal sealed partial record Signal(
        RidleyBodyCueKind Kind) : RidleyBodyCue, IStateGraphNode
    {
        internal override TResult Match<TContext, TResult>(
            RidleyBodyCueCases<TContext, TResult> cases,
            TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).Signal(this, context);
    }
}

/*
 * Defines the closed set of cues a Yard state graph node can carry, each an immutable record
 * holding one value. Callers pass a YardCueCases handler and a context to Match, which calls the
 * handler method named after the cue's case and returns its result, so no type switch is needed.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

internal abstract partial record YardCue : IStateGraphNode
{
    /// <summary>
    /// The private constructor lets only records nested in YardCue derive from it, which keeps the
    /// set of cases that Match must cover closed.
    /// </summary>
    private YardCue() { }

    internal sealed partial record MoveBy(Offset16<RoomPixels> Offset) : YardCue
    {
        /// <summary>
        /// Each case passes itself to its handler, so the handler can read the record's fields;
        /// cases is checked by Ensure.NotNull before any handler runs.
        /// </summary>
        internal override TResult Match<TContext, TResult>(YardCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).MoveBy(this, context);
    }

    internal sealed partial record SetDirection(YardDirection Direction) : YardCue
    {
        internal override TResult Match<TContext, TResult>(YardCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).SetDirection(this, context);
    }

    internal sealed partial record SetHidingAnimation(YardSegment? OptionalTarget) : YardCue
    {
        /// <summary>
        /// OptionalTarget may be null, and the record is passed to the handler unchanged.
        /// </summary>
        internal override TResult Match<TContext, TResult>(YardCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).SetHidingAnimation(this, context);
    }

    internal sealed partial record BeginCrawling(YardDirection Crawl) : YardCue
    {
        internal override TResult Match<TContext, TResult>(YardCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).BeginCrawling(this, context);
    }

    internal sealed partial record BeginFlight(YardSegment Landing) : YardCue
    {
        internal override TResult Match<TContext, TResult>(YardCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).BeginFlight(this, context);
    }

    internal sealed partial record Signal(YardCueKind Kind) : YardCue
    {
        internal override TResult Match<TContext, TResult>(YardCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).Signal(this, context);
    }

    /// <summary>
    /// Every case must override this.
    /// </summary>
    internal abstract TResult Match<TContext, TResult>(YardCueCases<TContext, TResult> cases, TContext context);
}

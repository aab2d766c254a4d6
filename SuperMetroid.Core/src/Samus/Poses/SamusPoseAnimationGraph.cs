/*
 * Defines animation segments as lists of frame delays with an optional end cue, plus repeat and
 * restart cues that dispatch through SamusAnimationCueCases.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Samus.Poses;

internal sealed partial record SamusAnimationSegment(
    SamusAnimationSegmentName Name,
    IReadOnlyList<int> Delays,
    SamusAnimationCue? End) : IStateGraphNode
{
    /// <summary>
    /// Builds a lead segment; with no end cue, IsLead is true.
    /// </summary>
    internal SamusAnimationSegment(SamusAnimationSegmentName name, IReadOnlyList<int> delays)
        : this(name, delays, null)
    {
    }

    /// <summary>
    /// Gives the first frame index past the delays, so three delays [4, 4, 8] give 3.
    /// </summary>
    internal int CueFrame => Delays.Count;

    internal bool IsLead => End is null;
}

internal sealed partial record SamusAnimationRepeat(SamusAnimationFrame Target) : SamusAnimationCue
{
    /// <summary>
    /// Repeats from frame 0 of the named segment.
    /// </summary>
    internal SamusAnimationRepeat(SamusAnimationSegmentName segment)
        : this(new SamusAnimationFrame(segment, 0))
    {
    }

    /// <summary>
    /// Rejects null cases before dispatching to Repeat.
    /// </summary>
    internal override TResult Match<TContext, TResult>(SamusAnimationCueCases<TContext, TResult> cases, TContext context) =>
        Ensure.NotNull(cases, nameof(cases)).Repeat(this, context);
}

internal sealed partial record SamusAnimationRestart : SamusAnimationCue
{
    internal override TResult Match<TContext, TResult>(SamusAnimationCueCases<TContext, TResult> cases, TContext context) =>
        Ensure.NotNull(cases, nameof(cases)).Restart(this, context);
}

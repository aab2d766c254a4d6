using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// The phases a cinematic family's starts are built from: each over that family's own
/// picture instances, so the phases are accepted in every actor of the family.
/// </summary>
/// <param name="segments">The family's own pictures all the phases are built from.</param>
internal sealed partial class CinematicPlays<TAnimation, TFrame, TCue>(
    HidingAnimationSegments<TAnimation, TFrame, TCue> segments
) : IStateGraphNode
    where TAnimation : struct
    where TFrame : struct
{
    /// <summary>
    /// Checked here, so no play is built over missing pictures.
    /// </summary>
    private readonly HidingAnimationSegments<TAnimation, TFrame, TCue> segments
        = Ensure.NotNull(segments, nameof(segments));

    /// <summary>
    /// The picture a still picture holds: its one held frame, held once it is reached.
    /// </summary>
    internal Animation<TAnimation> Still(TAnimation animation)
    {
        var beats = segments.Beats(animation);
        // A still must be exactly one beat, and that beat must be a held frame. A missing segment,
        // a segment of several beats, or a timed frame is refused before any phase is built.
        if (beats == null || beats.Count != 1 || beats[0] is not AnimationBeat<TFrame, TCue>.HeldFrame)
        {
            throw new System.ArgumentException(
                $"Segment {animation} is not a still picture's one held frame.",
                nameof(animation));
        }

        // Holds keeps the single frame on screen once it is reached, and the phase never ends on
        // its own.
        return new Animation<TAnimation>([segments.Whole(animation)], AnimationEnd.Holds);
    }

    /// <summary>
    /// The segment played straight through and finished as told.
    /// </summary>
    internal Animation<TAnimation> Through(TAnimation animation, AnimationEnd end) =>
        new([segments.Whole(animation)], end);

    /// <summary>
    /// The segment played again and again.
    /// </summary>
    internal Animation<TAnimation> Looping(TAnimation animation) =>
        Animation<TAnimation>.Looping([segments.Whole(animation)]);

    /// <summary>
    /// The one-off <paramref name="lead"/> played first, then <paramref name="cycle"/> looping
    /// for ever.
    /// </summary>
    internal Animation<TAnimation> LeadingInto(TAnimation lead, TAnimation cycle) =>
        Animation<TAnimation>.LeadingInto([segments.Whole(lead)], [segments.Whole(cycle)]);

    /// <summary>One pass through the segment.</summary>
    internal AnimationPhase<TAnimation> Whole(TAnimation segment) => segments.Whole(segment);

    /// <summary>The segment repeated consecutively for this many passes.</summary>
    internal AnimationPhase<TAnimation> Repeated(TAnimation segment, int plays) =>
        segments.Repeated(segment, plays);
}

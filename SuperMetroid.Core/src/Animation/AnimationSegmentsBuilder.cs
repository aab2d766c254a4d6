namespace SuperMetroid.Core.Animation;

/// <summary>
/// Gathers the beats of each segment, and the beat its own animation starts on, into
/// <see cref="AnimationSegments{TSegment, TFrame, TEvent}"/>.
/// </summary>
internal sealed class AnimationSegmentsBuilder<TSegment, TFrame, TEvent>
    where TSegment : struct where TFrame : struct
{
    private readonly Dictionary<TSegment, AnimationBeat<TFrame, TEvent>[]> segments = [];
    private readonly Dictionary<TSegment, int> firstBeats = [];

    /// <summary>
    /// Gives <paramref name="segment"/> its beats; its animation skips the first
    /// <paramref name="firstBeat"/> of them. A segment added twice throws.
    /// </summary>
    internal AnimationSegmentsBuilder<TSegment, TFrame, TEvent> Add(
        TSegment segment, int firstBeat, params AnimationBeat<TFrame, TEvent>[] beats)
    {
        segments.Add(segment, Ensure.NotNull(beats));
        firstBeats.Add(segment, Ensure.BetweenInclusive(0, beats.Length, firstBeat, nameof(firstBeat)));
        return this;
    }

    internal AnimationSegments<TSegment, TFrame, TEvent> Build() =>
        new(segments) { FirstBeats = firstBeats };
}

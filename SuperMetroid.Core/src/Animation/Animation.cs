namespace SuperMetroid.Core.Animation;

/// <summary>
/// Timed segments played in order; what the animation does when stepped past its last beat - play again from a phase, or end - is <see cref="End" />.
/// </summary>
/// <typeparam name="TSegment">What each beat plays - a tile map's layout, or a frame of a strip of them.</typeparam>
internal sealed partial record Animation<TSegment> where TSegment : struct
{
    /// <param name="phases">The segments in the order they play, each with its beats and how many times it plays.</param>
    /// <param name="end">What the animation does once it steps past its last beat.</param>
    internal Animation(IReadOnlyList<AnimationPhase<TSegment>> phases, AnimationEnd end)
    {
        Phases = phases.NotNull();
        End = end.NotNull();

        // Each phase must play at least once, but it may have zero beats.
        if (phases.Any(static phase => phase.Plays < 1 || phase.BeatCount < 0 || phase.FirstBeat < 0))
        {
            throw new ArgumentException("Every phase plays a run of beats at least once.", nameof(phases));
        }

        // The loop phase must name an existing phase.
        if (end is AnimationEnd.Loop loop && loop.Phase >= phases.Count)
        {
            throw new ArgumentException($"An animation of {phases.Count} phases cannot loop from phase {loop.Phase}.", nameof(end));
        }
    }

    /// <summary>An animation that plays a lead-in once and cycles <paramref name="cycle" /> forever after.</summary>
    internal static Animation<TSegment> LeadingInto(IReadOnlyList<AnimationPhase<TSegment>> lead, IReadOnlyList<AnimationPhase<TSegment>> cycle)
    {
        IReadOnlyList<AnimationPhase<TSegment>> leadIn = lead.NotNull();
        IReadOnlyList<AnimationPhase<TSegment>> repeats = cycle.NotNull();
        // Looping restarts at the first cycle phase, which is index lead.Count. A lead of 2 and a
        // cycle of 3 loop from phase 2. An empty cycle makes that index equal the phase count, so
        // the constructor throws.
        return new Animation<TSegment>([.. leadIn, .. repeats], new AnimationEnd.Loop(lead.Count));
    }

    /// <summary>An animation that cycles <paramref name="cycle" /> forever.</summary>
    internal static Animation<TSegment> Looping(IReadOnlyList<AnimationPhase<TSegment>> cycle)
    {
        // With no lead-in, the animation loops from phase 0.
        return LeadingInto([], cycle);
    }

    /// <summary>
    /// An animation that plays <paramref name="states" /> in order, each <paramref name="plays" /> times, and ends.
    /// </summary>
    internal static Animation<TSegment> FixedFrames(int plays, params AnimationState<TSegment>[] states) =>
        new([.. states.NotNull().Select(state => new AnimationPhase<TSegment>(state.Segment, state.FirstBeat, state.BeatCount, plays))], AnimationEnd.Stops);

    /// <summary>The phases to play in order, each with its beats and how many times it plays.</summary>
    internal IReadOnlyList<AnimationPhase<TSegment>> Phases { get; }

    /// <summary>What the animation does once it steps past its last beat.</summary>
    internal AnimationEnd End { get; }

    /// <summary>The place at the end of the only phase that plays <paramref name="segment" />.</summary>
    /// <exception cref="InvalidOperationException"><paramref name="segment" /> is played by no phase or by more than one.</exception>
    internal AnimationPlace EndOfPlayOf(TSegment segment)
    {
        // Segments compare by default equality, so phases holding equal values all count as
        // matches.
        int[] indices = Enumerable.Range(0, Phases.Count).Where(index => EqualityComparer<TSegment>.Default.Equals(Phases[index].Segment, segment)).ToArray();
        if (indices.Length is not 1)
        {
            throw new InvalidOperationException($"{indices.Length} phases play {segment}, not one.");
        }

        // The phase's beat count marks its end: a four-beat third phase gives (2, 4).
        return new AnimationPlace(indices[0], Phases[indices[0]].BeatCount);
    }
}

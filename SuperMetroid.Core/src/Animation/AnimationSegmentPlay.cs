namespace SuperMetroid.Core.Animation;

/// <summary>The  play of an animation whose beats are grouped into segments.</summary>
/// <remarks>
/// A subclass names <see cref="TSegment"/> and <see cref="TBeat"/> to give its animation and supplies the two steps that
/// differ between beats: reading an unpaused beat's outcome, and deciding what a pause entails.
/// </remarks>
internal abstract partial class AnimationSegmentPlay<TSegment, TFrame, TEvent, TBeat, TShown>
    where TSegment : struct
    where TFrame : struct
    where TBeat : class, IAnimationBeat<TFrame, TEvent>
    where TShown : class
{
    private readonly Dictionary<TSegment, TBeat[]> beats;

    /// <summary>Reads the outcome of an unpaused beat and plays it on to the frame it shows.</summary>
    private protected abstract TShown Pass(TBeat beat, ref Play play);

    /// <summary>Turns a beat's shown frame and duration into the play's own representation of them.</summary>
    private protected abstract TShown Shown(AnimationShown<TSegment, TFrame>.Unpaused outcome);

    /// <summary>Builds a play over the beats of each listed segment.</summary>
    /// <remarks>
    /// Every segment in <paramref name="required"/> must have beats in <paramref name="segments"/>, and no segment may play
    /// on past a held frame.
    /// </remarks>
    private protected AnimationSegmentPlay(IReadOnlyDictionary<TSegment, TBeat[]> segments, IEnumerable<TSegment> required)
    {
        Ensure.NotNull(segments, nameof(segments));
        foreach (TSegment segment in Ensure.NotNull(required, nameof(required)))
        {
            if (!segments.ContainsKey(segment))
                throw new ArgumentException($"Animation segment {segment} has no beats.", nameof(segments));
        }

        foreach (KeyValuePair<TSegment, TBeat[]> pair in segments)
        {
            // A held frame must be the last beat of its segment, since passing it holds at the end
            // of the phase and any beats after it could never play.
            if (pair.Value.SkipLast(1).Any(beat => beat is AnimationBeat<TFrame, TEvent>.HeldFrame))
                throw new ArgumentException($"Animation segment {pair.Key} plays on past its held frame.", nameof(segments));
        }

        // The arrays are copied, so later changes to the caller's arrays do not reach this play.
        beats = segments.ToDictionary(pair => pair.Key, pair => pair.Value.ToArray());
    }

    /// <summary>Every value of <typeparamref name="TSegment"/>, each of which a segment list must give beats.</summary>
    /// <remarks>Fails for a segment type that is not an enum, whose segments must then be named.</remarks>
    private protected static IEnumerable<TSegment> EveryMember(string parameter)
    {
        if (!typeof(TSegment).IsEnum)
            throw new ArgumentException(
                $"{typeof(TSegment).Name} is not an enum; name the segments it requires.", parameter);

        // Enum members sharing one value appear once in the set.
        return Enum.GetValues(typeof(TSegment)).Cast<TSegment>().ToHashSet();
    }

    /// <summary>The beats of a segment.</summary>
    internal IReadOnlyList<TBeat> Beats(TSegment segment) => beats[segment];

    /// <summary>A phase over every beat of a segment, played once.</summary>
    internal AnimationPhase<TSegment> Whole(TSegment segment) => Repeated(segment, 1);

    /// <summary>A phase over every beat of a segment, played a number of times.</summary>
    internal AnimationPhase<TSegment> Repeated(TSegment segment, int plays) =>
        new(segment, 0, beats[segment].Length, plays);

    /// <summary>Each of some segments played as a looping animation of its own, added to a copy of a catalogue.</summary>
    internal Dictionary<TSegment, Animation<TSegment>> Starts(
        IReadOnlyDictionary<TSegment, Animation<TSegment>> others,
        params ReadOnlySpan<TSegment> looping)
    {
        Dictionary<TSegment, Animation<TSegment>> segments = new(
            Ensure.NotNull(others, nameof(others)));
        foreach (TSegment segment in looping)
            segments.Add(segment, Animation<TSegment>.Looping([Whole(segment)]));

        return segments;
    }

    /// <summary>Each of some segments played as a looping animation of its own over no catalogue.</summary>
    internal Dictionary<TSegment, Animation<TSegment>> EachLooping(params ReadOnlySpan<TSegment> looping) =>
        Starts(new Dictionary<TSegment, Animation<TSegment>>(), looping);

    /// <summary>Each of some segments played as an animation of its own with the given end, added to a copy of a catalogue.</summary>
    internal Dictionary<TSegment, Animation<TSegment>> StartsEnding(
        IReadOnlyDictionary<TSegment, Animation<TSegment>> others, AnimationEnd end,
        params ReadOnlySpan<TSegment> segments)
    {
        Dictionary<TSegment, Animation<TSegment>> named = new(
            Ensure.NotNull(others, nameof(others)));
        foreach (TSegment segment in segments)
            named.Add(segment, new Animation<TSegment>([Whole(segment)], end));

        return named;
    }

    /// <summary>Each of some segments played as an animation of its own with the given end, over no catalogue.</summary>
    internal Dictionary<TSegment, Animation<TSegment>> EachEnding(
        AnimationEnd end, params ReadOnlySpan<TSegment> segments) =>
        StartsEnding(new Dictionary<TSegment, Animation<TSegment>>(), end, segments);

    /// <summary>
    /// The beats an animation plays, each repetition in the order it is played.
    /// </summary>
    internal IReadOnlyList<TBeat> PlayedBeats(Animation<TSegment> animation)
    {
        List<TBeat> played = [];
        // Each phase is repeated by its plays, so a phase of 0 plays contributes no beats.
        played.AddRange(Ensure.NotNull(animation, nameof(animation)).Phases
            .SelectMany(phase => Enumerable.Repeat(phase, phase.Plays))
            .SelectMany(phase => beats[phase.Segment].Skip(phase.FirstBeat).Take(phase.BeatCount)));

        return played.AsReadOnly();
    }

    /// <summary>Whether an animation's first beat shows a frame, so its first state needs no pass.</summary>
    internal bool OpensWithFrame(Animation<TSegment> animation)
    {
        Ensure.NotNull(animation, nameof(animation));
        // An animation with no phases, or an empty first phase, shows no frame at once.
        if (animation.Phases.Count == 0 || animation.Phases[0].BeatCount == 0)
            return false;

        AnimationPhase<TSegment> first = animation.Phases[0];
        TBeat beat = beats[first.Segment][first.FirstBeat];
        return beat is AnimationBeat<TFrame, TEvent>.Frame or AnimationBeat<TFrame, TEvent>.HeldFrame;
    }

    /// <summary>Every frame a beat of any segment shows.</summary>
    internal IReadOnlySet<TFrame> Frames =>
        beats.Values.SelectMany(segment => segment).Select(beat => beat.ShownFrame)
            .OfType<TFrame>().ToHashSet();

    /// <summary>Plays an animation on from a place until a beat shows a frame, passing each raised event on.</summary>
    internal TShown PlayToNextFrame(Animation<TSegment> animation, ref AnimationPlace place, Action<TEvent> raise)
    {
        Ensure.NotNull(raise, nameof(raise));
        Animation<TSegment> current = Ensure.NotNull(animation, nameof(animation));
        // Events raised here never redirect playback. The animation is a local copy that never
        // changes, while the caller's place still advances.
        return PlayToNextFrame(ref current, ref place, raised =>
        {
            raise(raised);
            return null;
        });
    }

    /// <summary>Plays an animation on from a place until a beat shows a frame, answering each event without regard for the playback.</summary>
    internal TShown PlayToNextFrame(ref Animation<TSegment> animation, ref AnimationPlace place,
        Func<TEvent, AnimationContinuation<TSegment>?> react)
    {
        Ensure.NotNull(react, nameof(react));
        return PlayToNextFrame(ref animation, ref place, (raised, _) => react(raised));
    }

    /// <summary>Plays an animation on from a place until a beat shows a frame, reading each beat a pass goes over and
    /// answering each event a pass raises.</summary>
    /// <remarks>
    /// Each event is reported with the animation and place at the moment it is raised; a continuation it answers with
    /// replaces the animation and place the pass carries on from.
    /// </remarks>
    internal TShown PlayToNextFrame(ref Animation<TSegment> animation, ref AnimationPlace place,
        Func<TEvent, AnimationPlayback<TSegment>, AnimationContinuation<TSegment>?> react)
    {
        Ensure.NotNull(animation, nameof(animation));
        Ensure.NotNull(react, nameof(react));
        // Bounds the pass at one step per beat plus one per segment end, and, for the animation's
        // phases, one step per beat and phase end for each play, counted twice so that a pass
        // may run on to the end and through a loop again. The pass gives up with an exception
        // after one step more than this.
        int duration = beats.Values.Sum(segment => segment.Length + 1)
            + 2 * animation.Phases.Sum(phase => (phase.BeatCount + 1) * Math.Max(phase.Plays, 1));
        for (int passed = 0; passed < duration + 1; passed++)
        {
            // An animation with no phases shows Held if it ends in a hold, and Ended otherwise.
            if (animation.Phases.Count == 0)
                return Shown(animation.End is AnimationEnd.Hold ? AnimationShown<TSegment, TFrame>.Held.Instance
                    : AnimationShown<TSegment, TFrame>.Ended.Instance);

            // A place that has not entered its phase gets its plays left counted here before any
            // beat is read.
            if (place.HasNotEntered)
                place = Enter(animation, place.Phase);
            AnimationPhase<TSegment> phase = animation.Phases[place.Phase];
            // Once a held frame or a Hold end has set a holding place, every later pass shows Held
            // without reading a beat.
            if (place.IsHolding)
                return Shown(AnimationShown<TSegment, TFrame>.Held.Instance);

            // The checks below run in order: an unplayed beat, then the end of a repeated phase,
            // then the next phase, then the animation's end. A repeated phase reaching its end
            // with no plays left throws.
            if (place.Beat < phase.BeatCount)
            {
                int beat = phase.FirstBeat + place.Beat;
                // The place moves past the beat before the beat is read. That way an event it
                // raises reports the place after it, and the next step reads the following beat
                // unless a continuation replaces the place. The current plays left are carried
                // onto the new place.
                place = new AnimationPlace(place.Phase, place.Beat + 1).WithPlaysLeft(place.PlaysLeft);
                Play read = new(animation, place, phase, react);
                TShown? shown = Pass(beats[phase.Segment][beat], ref read);
                // A beat's events may have answered with a continuation, so both the animation and
                // the place are read back from the play.
                animation = read.Animation;
                place = read.Place;
                if (shown is not null)
                    return shown;
            }
            else if (phase.IsRepeated && place.PlaysLeft == 0)
                throw new InvalidOperationException(
                    $"A play of repeated phase {place.Phase} ({phase.Segment}) ended with none of its {phase.Plays} plays left.");
            else if (phase.IsRepeated && place.PlaysLeft > 1)
                place = AnimationPlace.StartOf(place.Phase).WithPlaysLeft(place.PlaysLeft - 1);
            else if (place.Phase + 1 < animation.Phases.Count)
                place = Enter(animation, place.Phase + 1);
            else
            {
                Play read = new(animation, place, phase, react);
                // Stop and Hold end the pass. Loop re-enters its phase and returns null, so the
                // pass goes on within the same call.
                AnimationShown<TSegment, TFrame>.Unpaused? looped = animation.End.Match(EndPlays, ref read);
                place = read.Place;
                if (looped is not null)
                    return Shown(looped);
            }
        }

        throw new InvalidOperationException("The animation passed every beat without showing a frame.");
    }

    /// <summary>Carries a continuation out of one raise onto the animation and place a pass carries.</summary>
    /// <remarks>A continuation that counts on keeps the plays left of the place it was raised in.</remarks>
    private static void React(TEvent raised, ref Animation<TSegment> animation, ref AnimationPlace place,
        Func<TEvent, AnimationPlayback<TSegment>, AnimationContinuation<TSegment>?> react)
    {
        // With no continuation, the animation and place are left as they are.
        if (react(raised, new(animation, place)) is not { } continued)
            return;

        animation = continued.Animation;
        // A continuation that counts on keeps the plays left of the place it was raised in.
        // Otherwise the continuation's place is taken with its own plays left.
        place = continued.CountsOn ? continued.Place.WithPlaysLeft(place.PlaysLeft) : continued.Place;
    }

    /// <summary>The place at the start of a phase, counting its plays left at zero for a phase that is not repeated.</summary>
    private static AnimationPlace Enter(Animation<TSegment> animation, int phase)
    {
        AnimationPlace place = AnimationPlace.StartOf(phase);
        // A repeated phase of 3 plays enters with 3 left. It counts down to 2 and then 1 at each
        // end, and moves on once 1 is left, so it plays 3 times.
        return place.WithPlaysLeft(animation.Phases[phase].IsRepeated ? animation.Phases[phase].Plays : 0);
    }

    /// <summary>Where an animation plays the first beat of a segment that shows a frame.</summary>
    internal AnimationPlace PlaceOfFrame(Animation<TSegment> animation, TSegment segment, TFrame frame)
    {
        TBeat[] segmentBeats = beats[segment];
        for (int beat = 0; beat < segmentBeats.Length; beat++)
        {
            // Only the first beat showing the frame counts, even if later beats show it too.
            if (segmentBeats[beat].ShownFrame is { } shown && EqualityComparer<TFrame>.Default.Equals(shown, frame))
                return PlaceOf(animation, segment, beat);
        }

        throw new ArgumentException($"Segment {segment} shows no frame {frame}.", nameof(frame));
    }

    /// <summary>The place at a beat of a segment, at the first place an animation holds it.</summary>
    internal static AnimationPlace PlaceOf(Animation<TSegment> animation, TSegment segment, int beat)
    {
        Ensure.NotNull(animation, nameof(animation));
        for (int phase = 0; phase < animation.Phases.Count; phase++)
        {
            AnimationPhase<TSegment> played = animation.Phases[phase];
            // The first phase covering the beat is taken, and the place counts from that phase's
            // first beat. A first beat of 2 and a beat of 5 give place beat 3.
            if (EqualityComparer<TSegment>.Default.Equals(played.Segment, segment)
                && beat >= played.FirstBeat && beat < played.FirstBeat + played.BeatCount)
                return new AnimationPlace(phase, beat - played.FirstBeat);
        }

        throw new ArgumentException(
            $"No phase of the animation plays beat {beat} of segment {segment}.", nameof(beat));
    }

    private protected static UnpausedAnimationBeatCases<TFrame, TEvent, Play, AnimationShown<TSegment, TFrame>.Unpaused> UnpausedBeatPlays { get; } =
        new(
            (AnimationBeat<TFrame, TEvent>.Frame frame, ref Play play) =>
                new AnimationShown<TSegment, TFrame>.Frame(play.Phase.Segment, frame.Shown, frame.Duration),
            (AnimationBeat<TFrame, TEvent>.HeldFrame held, ref Play play) =>
            {
                // Holding at the phase's beat count leaves no beat unread, so the phase plays
                // nothing further.
                play.Place = AnimationPlace.HoldingIn(play.Place.Phase, play.Phase.BeatCount);
                return new AnimationShown<TSegment, TFrame>.HeldFrame(held.Shown);
            },
            (AnimationBeat<TFrame, TEvent>.Event raised, ref Play play) =>
            {
                // Event and marker beats show nothing, so the pass goes on to the next beat.
                play.Raise(raised.Raised);
                return null;
            },
            (AnimationBeat<TFrame, TEvent>.Marker marked, ref Play play) =>
            {
                play.Raise(marked.Raised);
                return null;
            });

    private protected static AnimationBeatCases<TFrame, TEvent, Play, AnimationShown<TSegment, TFrame>> PausingBeatPlays { get; } =
        new(
            (AnimationBeat<TFrame, TEvent>.Unpaused beat, ref Play play) =>
                beat.Match(UnpausedBeatPlays, ref play),
            (AnimationBeat<TFrame, TEvent>.Pause pause, ref Play play) =>
                new AnimationShown<TSegment, TFrame>.Paused(pause.Duration));

    private static AnimationEndCases<Play, AnimationShown<TSegment, TFrame>.Unpaused> EndPlays { get; } = new(
            (AnimationEnd.Stop _, ref Play play) => AnimationShown<TSegment, TFrame>.Ended.Instance,
            (AnimationEnd.Loop loop, ref Play play) =>
            {
                play.Place = Enter(play.Animation, loop.Phase);
                return null;
            },
            (AnimationEnd.Hold _, ref Play play) =>
            {
                play.Place = AnimationPlace.HoldingIn(play.Place.Phase, play.Phase.BeatCount);
                return AnimationShown<TSegment, TFrame>.Held.Instance;
            });

    /// <summary>A play of an animation one beat at a time.</summary>
    private protected partial struct Play(
        Animation<TSegment> animation,
        AnimationPlace place,
        AnimationPhase<TSegment> phase,
        Func<TEvent, AnimationPlayback<TSegment>, AnimationContinuation<TSegment>?> react)
    {
        internal Animation<TSegment> Animation = animation;
        internal AnimationPlace Place = place;
        /// <summary>
        /// The phase cannot change, while the animation and place are fields so that React can
        /// replace them by reference.
        /// </summary>
        internal readonly AnimationPhase<TSegment> Phase => phase;

        /// <summary>Raises an event at the animation and place a pass is at; a continuation answers with the one that continues.</summary>
        internal void Raise(TEvent raised) => React(raised, ref Animation, ref Place, react);
    }
}

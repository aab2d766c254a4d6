using System;
using System.Collections.Generic;


namespace SuperMetroid.Core.Animation;


/// <summary>
/// Animation segments whose beats are each <b>either</b> an unpaused beat <b>or</b> a hidden beat. Playing an unpaused beat answers its
/// unpaused shown outcome; playing a hidden beat answers an <see cref="AnimationHiddenShown{TSegment, TFrame}"/> lasting the hidden beat's
/// duration.
/// </summary>
/// <typeparam name="TSegment">The segments' identifiers.</typeparam>
/// <typeparam name="TFrame">The data for a frame a player may be shown.</typeparam>
/// <typeparam name="TEvent">An event the animation may raise; <c>NoAnimationCue</c> when none does.</typeparam>
internal sealed partial class HidingUnpausedAnimationSegments<TSegment, TFrame, TEvent>
    : AnimationSegmentPlay<TSegment, TFrame, TEvent, IUnpausedHidingAnimationBeat<TFrame, TEvent>, IUnpausedHidingAnimationShown<TSegment, TFrame>>,
        IUnpausedAnimationPlay<TSegment, TFrame, TEvent>,
        IStateGraphNode
    where TSegment : struct
    where TFrame : struct
{
    /* CONSTRUCTORS */

    internal HidingUnpausedAnimationSegments(IReadOnlyDictionary<TSegment, IUnpausedHidingAnimationBeat<TFrame, TEvent>[]> segments)
        : this(segments, EveryMember(nameof(segments)))
    {
    }

    /// <summary>
    /// required names the segments the base is given to insist on; the one-argument constructor
    /// passes EveryMember(nameof(segments)) for it.
    /// </summary>
    internal HidingUnpausedAnimationSegments(IReadOnlyDictionary<TSegment, IUnpausedHidingAnimationBeat<TFrame, TEvent>[]> segments, IEnumerable<TSegment> required)
        : base(segments, required)
    {
    }


    /* IUnpausedAnimationPlay<TSegment,TFrame,TEvent> METHODS */

    IUnpausedHidingAnimationShown<TSegment, TFrame> IUnpausedAnimationPlay<TSegment, TFrame, TEvent>.PlayToNextFrame(
        ref Animation<TSegment> animation,
        ref AnimationPlace place,
        Func<TEvent, AnimationPlayback<TSegment>, AnimationContinuation<TSegment>?> react
    ) => PlayToNextFrame(ref animation, ref place, react);


    /* PROTECTED METHODS */

    private protected override IUnpausedHidingAnimationShown<TSegment, TFrame> Pass(
        IUnpausedHidingAnimationBeat<TFrame, TEvent> beat,
        ref Play play
    ) => Ensure.NotNull(beat, nameof(beat)).Match(BeatPlays, ref play);

    /// <summary>
    /// An unpaused outcome already serves as a hiding-unpaused outcome, so it passes through
    /// unchanged. Only a hidden beat answers a different outcome, built in BeatPlays with the
    /// hidden beat's duration.
    /// </summary>
    private protected override IUnpausedHidingAnimationShown<TSegment, TFrame> Shown(AnimationShown<TSegment, TFrame>.Unpaused outcome) => outcome;


    /* PRIVATE PROPERTIES */

    /// <summary>The operation for each kind of beat: an unpaused beat, then a hidden beat.</summary>
    private static UnpausedHidingAnimationBeatCases<TFrame, TEvent, Play, IUnpausedHidingAnimationShown<TSegment, TFrame>> BeatPlays { get; } =
        new UnpausedHidingAnimationBeatCases<TFrame, TEvent, Play, IUnpausedHidingAnimationShown<TSegment, TFrame>>(
            (beat, ref play) => beat.Match(UnpausedBeatPlays, ref play),
            (hidden, ref play) => new AnimationHiddenShown<TSegment, TFrame>(hidden.Duration)
        );
}

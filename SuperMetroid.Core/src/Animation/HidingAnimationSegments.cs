/*
 * Plays animation segments whose beats may be hidden. Pass rejects a null beat, then dispatches it
 * through the shared BeatPlays cases: a normal beat goes on to PausingBeatPlays with the same play
 * state, and a hidden beat yields only its duration.
 */
#pragma warning disable CS9274
#pragma warning disable CS9275
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Animation;

internal sealed partial class HidingAnimationSegments<TSegment, TFrame, TEvent>
    : AnimationSegmentPlay<TSegment, TFrame, TEvent, IHidingAnimationBeat<TFrame, TEvent>,
        IHidingAnimationShown<TSegment, TFrame>>
    where TSegment : struct
    where TFrame : struct
{
    internal HidingAnimationSegments(
        IReadOnlyDictionary<TSegment, IHidingAnimationBeat<TFrame, TEvent>[]> segments,
        IEnumerable<TSegment> required)
        : base(segments, required)
    {
    }

    /// <summary>
    /// The hidden case does not read or change the play state, so a hidden beat leaves it as it
    /// was.
    /// </summary>
    private static HidingAnimationBeatCases<TFrame, TEvent, Play,
        IHidingAnimationShown<TSegment, TFrame>> BeatPlays { get; } = new(
            (beat, ref play) => beat.Match(PausingBeatPlays, ref play),
            (hidden, ref _) => new AnimationHiddenShown<TSegment, TFrame>(hidden.Duration));

    private protected override IHidingAnimationShown<TSegment, TFrame> Pass(
        IHidingAnimationBeat<TFrame, TEvent> beat, ref Play play)
    {
        return Ensure.NotNull(beat, nameof(beat)).Match(BeatPlays, ref play);
    }

    /// <summary>
    /// Unpaused outcomes already serve as hiding results and are returned without conversion.
    /// </summary>
    private protected override IHidingAnimationShown<TSegment, TFrame> Shown(AnimationShown<TSegment, TFrame>.Unpaused outcome)
    {
        return outcome;
    }
}

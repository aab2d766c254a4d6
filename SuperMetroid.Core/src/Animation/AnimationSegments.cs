using SuperMetroid.Core;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SuperMetroid.Core.Animation;

using static Ensure;

/// <summary>
/// Animations to play as segments over time that show frames at what beat based on their segment.
/// </summary>
/// <typeparam name="TSegment">The kind of segment to key animation segments by.</typeparam>
/// <typeparam name="TFrame">The frames that the actual animation segment will show at a time.</typeparam>
/// <typeparam name="TEvent">Something that happens during a frame of the segment having just been shown.</typeparam>
internal sealed partial class AnimationSegments<TSegment, TFrame, TEvent>
    : AnimationSegmentPlay<TSegment, TFrame, TEvent, AnimationBeat<TFrame, TEvent>, AnimationShown<TSegment, TFrame>>, IStateGraphNode
    where TSegment : struct where TFrame : struct
{
    /// <summary>
    /// Makes these animated segments out of kinds of segment to show any frames at what num speed as what beat.
    /// </summary>
    /// <param name="segments">The segments of animation by segment, with each beat in each segment and whether to wait for zero or not.</param>
    internal AnimationSegments(IReadOnlyDictionary<TSegment, AnimationBeat<TFrame, TEvent>[]> segments) : this(segments, EveryMember("segments")) { }

    /// <summary>
    /// Makes these animated segments out of kinds of segment to show any frames at what num speed as what beat waiting for what required.
    /// </summary>
    /// <param name="segments">The segments of animation by segment, with each beat in each segment and whether to wait for zero or not.</param>
    /// <param name="required">The segments of animation that have to finish being played.</param>
    internal AnimationSegments(IReadOnlyDictionary<TSegment, AnimationBeat<TFrame, TEvent>[]> segments, IEnumerable<TSegment> required) : base(segments, required) { }

    /// <summary>
    /// A null beat fails here, before Match runs. The play state is passed by ref so that
    /// PausingBeatPlays can advance it in place.
    /// </summary>
    private protected override AnimationShown<TSegment, TFrame> Pass(AnimationBeat<TFrame, TEvent> beat, ref Play play) =>
        Ensure.NotNull(beat, nameof(beat)).Match(PausingBeatPlays, ref play);

    /// <summary>
    /// An unpaused outcome is returned as it is, with nothing added.
    /// </summary>
    private protected override AnimationShown<TSegment, TFrame> Shown(AnimationShown<TSegment, TFrame>.Unpaused outcome) => outcome;

    /// <summary>
    /// Gives all of the frames that the segment will show, without pausing.
    /// </summary>
    /// <param name="segment">The segment to get the frames of.</param>
    /// <returns>A list of frames that the segment would show.</returns>
    internal IReadOnlyList<TFrame> FramesShownBy(TSegment segment)
    {
        var frames = new List<TFrame>();
        // Every beat index goes through FrameShownAt, so one beat that shows no frame makes the
        // whole call throw InvalidDataException instead of skipping that beat. A segment with no
        // beats gives an empty list.
        frames.AddRange(Enumerable.Range(0, Beats(segment).Count).Select(beat => FrameShownAt(segment, beat)));
        return frames;
    }

    /// <summary>
    /// The beat each segment's own animation starts on, for the segments that skip their opening
    /// beats; every other segment starts on its first.
    /// </summary>
    internal IReadOnlyDictionary<TSegment, int> FirstBeats { get; init; } = new Dictionary<TSegment, int>();

    /// <summary>
    /// Each segment as an animation of its own that plays the segment once, from its first beat
    /// (see <see cref="FirstBeats"/>) to its last.
    /// </summary>
    internal IReadOnlyDictionary<TSegment, Animation<TSegment>> Expand() =>
        EveryMember("segments").ToDictionary(
            segment => segment,
            segment =>
            {
                int first = FirstBeats.GetValueOrDefault(segment);
                return new Animation<TSegment>([new AnimationPhase<TSegment>(segment, first, Beats(segment).Count - first, 1)], AnimationEnd.Stops);
            });

    /// <summary>
    /// Gives what frame is shown in what segment of animation at what beat.
    /// </summary>
    /// <param name="segment">The segment of animation to get the frame of.</param>
    /// <param name="beat">The beat in the segment of the frame to get.</param>
    /// <returns>The frame shown exactly at the beat in the animation segment.</returns>
    /// <exception cref="InvalidDataException">If the segment shows no frame at the beat.</exception>
    internal TFrame FrameShownAt(TSegment segment, int beat) => Beats(segment)[beat] switch
    {
        AnimationBeat<TFrame, TEvent>.Frame { Shown: var shown } => shown,
        AnimationBeat<TFrame, TEvent>.HeldFrame { Shown: var shown } => shown,
        var unshown => throw new InvalidDataException($"Beat {beat} of animation segment {segment} shows no frame: {unshown}.")
    };

    /// <summary>
    /// Gives the first still frame that this animation in its animation segments shows.
    /// </summary>
    /// <param name="animation">The animation that determines the frames played.</param>
    /// <returns>The first frame shown while the animation is played in the animation segments.</returns>
    /// <exception cref="InvalidDataException">If no beat that is played shows a frame.</exception>
    internal TFrame FirstFrameShown(Animation<TSegment> animation)
    {
        foreach (AnimationBeat<TFrame, TEvent> beat in PlayedBeats(animation))
        {
            // Beats that show no frame are skipped here, unlike in FrameShownAt, which throws on
            // them. The first Frame or HeldFrame in play order is returned.
            if (beat is AnimationBeat<TFrame, TEvent>.Frame { Shown: var shown }) return shown;
            if (beat is AnimationBeat<TFrame, TEvent>.HeldFrame { Shown: var held }) return held;
        }
        // Reached when the play yields no beats at all, or when none of its beats is a Frame or
        // HeldFrame.
        throw new InvalidDataException($"Animation {animation} shows no frame in its play.");
    }
}

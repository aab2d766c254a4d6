using System;
using System.Linq;

using SuperMetroid.Core;

namespace SuperMetroid.Core.Animation;

/// <summary>
/// An animation together with a place on its timeline.
/// </summary>
/// <typeparam name="TSegment">
/// The type of the segments the animation is described with.
/// </typeparam>
[StateGraph]
internal partial record struct AnimationPlayback<TSegment> where TSegment : struct
{
    /// <summary>
    /// Creates a playback of the given animation at the given place.
    /// </summary>
    /// <param name="Animation">
    /// The animation being played.
    /// </param>
    /// <param name="Place">
    /// The place on the animation's timeline.
    /// </param>
    public AnimationPlayback(Animation<TSegment> Animation, AnimationPlace Place)
    {
        this.Animation = Animation;
        this.Place = Place;
    }

    /// <summary>
    /// The animation being played.
    /// </summary>
    public Animation<TSegment> Animation { get; init; }

    /// <summary>
    /// The place on the timeline of the <see cref="Animation"/>.
    /// </summary>
    public AnimationPlace Place { get; set; }

    /// <summary>
    /// The segment the animation is describing at its <see cref="Place"/>.
    /// </summary>
    internal TSegment PlayingSegment
    {
        get
        {
            // Guards the indexer below: a Phase at or past the phase count throws here, which
            // covers every place when the animation has no phases.
            if (Animation.Phases.Count <= Place.Phase)
            {
                throw new InvalidOperationException("An animation of no phase plays no segment.");
            }

            return Animation.Phases[Place.Phase].Segment;
        }
    }

    /// <summary>
    /// Deconstructs the playback into its animation and place.
    /// </summary>
    public void Deconstruct(out Animation<TSegment> Animation, out AnimationPlace Place)
    {
        Animation = this.Animation;
        Place = this.Place;
    }

    /// <summary>
    /// Goes on in the given animation, at the beat, counted from the start, that this playback reaches next.
    /// </summary>
    /// <param name="other">
    /// The animation that is coming on for the one this place is on.
    /// </param>
    /// <returns>
    /// The playback of the given animation at that beat; or, when the given animation has fewer beats, at its last
    /// beat.
    /// </returns>
    internal AnimationPlayback<TSegment> GoingOnIn(Animation<TSegment> other)
    {
        Ensure.NotNull(other, "other");

        // Throws on a repeated phase or on a total of zero beats; with a positive total, the
        // clamped beat below always lies within some phase, so the walk ends.
        var beatCount = BeatCount(other);

        // Clamps to the other animation's last beat: next beat 7 into an animation of 5 beats
        // gives 4.
        var beat = Math.Min(NextBeatNumber(), beatCount - 1);
        var phase = 0;

        while (true)
        {
            var phaseBeatCount = other.Phases[phase].BeatCount;

            if (beat < phaseBeatCount)
            {
                return new(other, new AnimationPlace(phase, beat));
            }

            // Beat 4 over phases of 2 and 3 beats lands at phase 1, beat 2; a phase of zero beats
            // is stepped over.
            beat -= phaseBeatCount;
            phase++;
        }
    }

    /// <summary>
    /// The zero-based index, counted from the start of this animation's first phase, of the beat
    /// <see cref="NextBeat"/> gives.
    /// </summary>
    private int NextBeatNumber()
    {
        // Called only for its checks, so an unusable animation throws before NextBeat indexes its
        // phases.
        _ = BeatCount(Animation);
        var nextBeat = NextBeat();

        // Beats of all earlier phases plus the beat within: place (2, 1) over phases of 3 and 4
        // beats gives 8.
        return Animation.Phases.Take(nextBeat.Phase).Sum(earlier => earlier.BeatCount) + nextBeat.Beat;
    }

    /// <summary>
    /// The place playing goes on from: the place's own beat while it plays within its phase, the start of the next
    /// phase once it holds or is past its phase's beats, the start of the looped phase past the last one, or else the
    /// last beat of its phase.
    /// </summary>
    private AnimationPlace NextBeat()
    {
        var phaseBeatCount = this.Animation.Phases[Place.Phase].BeatCount;

        if (Place.HasNotEntered)
        {
            return AnimationPlace.StartOf(Place.Phase);
        }

        if (Place.IsHolding || Place.Beat >= phaseBeatCount)
        {
            if (Place.Phase + 1 < this.Animation.Phases.Count)
            {
                return AnimationPlace.StartOf(Place.Phase + 1);
            }

            // A holding place in the last phase does not loop; it, like a last phase without a
            // loop end, stays on the phase's last beat.
            if (this.Animation.End is AnimationEnd.Loop loop && !Place.IsHolding)
            {
                return AnimationPlace.StartOf(loop.Phase);
            }

            return new(Place.Phase, phaseBeatCount - 1);
        }

        return new(Place.Phase, Place.Beat);
    }

    /// <summary>
    /// How many beats the phases of an animation have together; an animation that repeats a phase, or that has no
    /// beat, has no such count.
    /// </summary>
    private static int BeatCount(Animation<TSegment> animation)
    {
        if (animation.Phases.Any(phase => phase.IsRepeated))
        {
            throw new InvalidOperationException(
                "An animation that repeats a phase has no single count of its beats.");
        }

        var beatCount = animation.Phases.Sum(phase => phase.BeatCount);

        if (beatCount <= 0)
        {
            throw new InvalidOperationException("An animation of no beat has no place to go on from.");
        }

        return beatCount;
    }
}

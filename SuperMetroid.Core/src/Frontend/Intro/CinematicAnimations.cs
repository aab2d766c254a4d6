using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// The starts of one cinematic family's actors: the phases each can be begun with, over what
/// their starts may name. Plays only the family's own pictures hold let it be built over
/// compositions of tableaux and still picture names, so a start that names a segment its
/// actor cannot draw is refused here instead of mid-scene.
/// </summary>
/// <remarks>
/// Held segments are the still pictures: a family lists each still's one held frame in
/// its segments, beside its animations. Every actor's starting phases are built once when
/// the family is built.
/// </remarks>
internal sealed partial class CinematicAnimations<TAnimation, TFrame, TCue> : IStateGraphNode
    where TAnimation : struct, System.Enum
    where TFrame : struct
{
    private readonly Dictionary<TAnimation, Animation<TAnimation>> starts;

    /// <param name="segments">
    /// The animations and still pictures this family has, named for the picture each plays or
    /// shows.
    /// </param>
    /// <param name="startingAt">
    /// The phase each actor is begun with, over this family's own pictures; every actor's
    /// phases are built over those instances.
    /// </param>
    internal CinematicAnimations(
        IReadOnlyDictionary<TAnimation, AnimationBeat<TFrame, TCue>[]> segments,
        Func<CinematicPlays<TAnimation, TFrame, TCue>, IReadOnlyDictionary<TAnimation, Animation<TAnimation>>> startingAt)
        : this(
            Ensure.NotNull(segments, nameof(segments))
                .ToDictionary(
                    pair => pair.Key,
                    pair => pair.Value.ToArray<IHidingAnimationBeat<TFrame, TCue>>()),
            startingAt)
    {
    }

    /// <summary>
    /// Builds the family's own pictures, and each actor's starting phase from what the actor
    /// reaches.
    /// </summary>
    /// <param name="segments">
    /// The animations and still pictures this family has, named for the picture each plays or
    /// shows.
    /// </param>
    /// <param name="startingAt">
    /// The phase each actor is begun with, over this family's own pictures; every actor's
    /// phases are built over those instances.
    /// </param>
    internal CinematicAnimations(
        IReadOnlyDictionary<TAnimation, IHidingAnimationBeat<TFrame, TCue>[]> segments,
        Func<CinematicPlays<TAnimation, TFrame, TCue>, IReadOnlyDictionary<TAnimation, Animation<TAnimation>>> startingAt)
    {
        // Both are checked before anything is built, so a null argument fails before the plays are
        // made or any start is asked for.
        Ensure.NotNull(segments, nameof(segments));
        Ensure.NotNull(startingAt, nameof(startingAt));
        // Built before the starts are asked for, because the plays handed to startingAt build
        // every phase over these same instances.
        Segments = new HidingAnimationSegments<TAnimation, TFrame, TCue>(
            segments,
            segments.Keys.ToHashSet());
        var starting = startingAt(new CinematicPlays<TAnimation, TFrame, TCue>(Segments));
        // Each phase of every start must name a segment this family holds, so a bad start fails
        // here at construction instead of mid-scene.
        foreach (var (animation, phase) in starting)
        {
            foreach (var played in phase.Phases)
            {
                if (!segments.ContainsKey(played.Segment))
                {
                    // The whole family is refused over the first unheld segment found; no partial
                    // set of starts is kept.
                    throw new System.ArgumentException(
                        $"Animation {animation} plays segment {played.Segment}, which the family does not hold.",
                        nameof(startingAt));
                }
            }
        }

        // Copied into this family's own dictionary, so later changes to the dictionary startingAt
        // returned do not change which starts exist.
        this.starts = starting.ToDictionary(pair => pair.Key, pair => pair.Value);
    }

    /// <summary>
    /// Builds a family of still pictures from one picture a frame, and animations whose
    /// pictures say how each is built.
    /// </summary>
    /// <param name="stills">Each still picture and the one frame it holds.</param>
    /// <param name="segments">Each animation's pictures; every still is held afterwards.</param>
    /// <param name="startingAt">
    /// The phase each actor is begun with, over this family's own pictures; every actor's
    /// phases are built over those instances.
    /// </param>
    internal CinematicAnimations(
        IReadOnlyDictionary<TAnimation, TFrame> stills,
        IReadOnlyDictionary<TAnimation, IHidingAnimationBeat<TFrame, TCue>[]> segments,
        Func<CinematicPlays<TAnimation, TFrame, TCue>, IReadOnlyDictionary<TAnimation, Animation<TAnimation>>> startingAt)
        : this(
            WithStills(stills, segments),
            plays => WithStillStarts(stills, plays, Ensure.NotNull(startingAt, nameof(startingAt))(plays)))
    {
    }

    /// <summary>
    /// Builds a family of still pictures from one picture a frame, and animations whose
    /// pictures say how each is built.
    /// </summary>
    /// <param name="stills">Each still picture and the one frame it holds.</param>
    /// <param name="segments">Each animation's pictures; every still is held afterwards.</param>
    /// <param name="startingAt">
    /// The phase each actor is begun with, over this family's own pictures; every actor's
    /// phases are built over those instances.
    /// </param>
    internal CinematicAnimations(
        IReadOnlyDictionary<TAnimation, TFrame> stills,
        IReadOnlyDictionary<TAnimation, AnimationBeat<TFrame, TCue>[]> segments,
        Func<CinematicPlays<TAnimation, TFrame, TCue>, IReadOnlyDictionary<TAnimation, Animation<TAnimation>>> startingAt)
        : this(
            stills,
            Ensure.NotNull(segments, nameof(segments))
                .ToDictionary(
                    pair => pair.Key,
                    pair => pair.Value.ToArray<IHidingAnimationBeat<TFrame, TCue>>()),
            startingAt)
    {
    }

    /// <summary>
    /// This family's own pictures; every actor of the family plays and holds these instances.
    /// </summary>
    internal HidingAnimationSegments<TAnimation, TFrame, TCue> Segments { get; }

    /// <summary>
    /// The starting phase of an animation, over this family's own pictures, for an actor's
    /// starting point; the one the family chose for this animation.
    /// </summary>
    internal Animation<TAnimation> StartingWith(TAnimation animation)
    {
        // Only animations given a start at construction are accepted here; stills count, because
        // each still is given one.
        if (!starts.TryGetValue(animation, out var start))
        {
            throw new System.ArgumentOutOfRangeException(
                nameof(animation),
                animation,
                "No actor of this cinematic family starts this animation.");
        }

        return start;
    }

    /// <summary>
    /// Each still becomes a one-beat segment holding its frame. For example, two animations and
    /// three stills give five segments.
    /// </summary>
    private static Dictionary<TAnimation, IHidingAnimationBeat<TFrame, TCue>[]> WithStills(
        IReadOnlyDictionary<TAnimation, TFrame> stills,
        IReadOnlyDictionary<TAnimation, IHidingAnimationBeat<TFrame, TCue>[]> segments)
    {
        var pictures = new Dictionary<TAnimation, IHidingAnimationBeat<TFrame, TCue>[]>(
            Ensure.NotNull(segments, nameof(segments)));
        foreach (var (animation, frame) in Ensure.NotNull(stills, nameof(stills)))
        {
            // Add throws if a still has the same name as an animation's segment, so a name cannot
            // be both a still and an animation.
            pictures.Add(
                animation,
                new IHidingAnimationBeat<TFrame, TCue>[]
                {
                    new AnimationBeat<TFrame, TCue>.HeldFrame(frame)
                });
        }

        return pictures;
    }

    /// <summary>
    /// This runs inside startingAt, after the main constructor has built the plays, so every still
    /// start uses the family's own instances.
    /// </summary>
    private static Dictionary<TAnimation, Animation<TAnimation>> WithStillStarts(
        IReadOnlyDictionary<TAnimation, TFrame> stills,
        CinematicPlays<TAnimation, TFrame, TCue> plays,
        IReadOnlyDictionary<TAnimation, Animation<TAnimation>> starting)
    {
        var starts = new Dictionary<TAnimation, Animation<TAnimation>>(
            Ensure.NotNull(starting, nameof(starting)));
        // Stills was already null-checked when WithStills ran for the chained constructor's
        // arguments, which happens before this lambda is called.
        foreach (var animation in stills.Keys)
        {
            // Add throws if startingAt already gave a start for a still's name, so each still has
            // exactly one start, the held one.
            starts.Add(animation, plays.Still(animation));
        }

        return starts;
    }
}

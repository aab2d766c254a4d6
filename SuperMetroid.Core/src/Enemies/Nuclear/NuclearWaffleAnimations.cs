/*
 * Builds the animation data for the waffle enemy and describes it to a state-graph registry. The
 * static properties are built in declaration order: Segments holds one segment, BodyLoop, as
 * twelve frame beats of duration 3 each (36 per pass). StartingAt then wraps that whole segment in
 * a looping animation, and StartingWith looks animations up by their starting segment.
 * __StateRegister records the names, enum types, generic animation types and the dictionary shape,
 * then catalogs both properties so the registry can read them.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Nuclear;

internal static partial class NuclearWaffleAnimations
{
    /// <summary>
    /// Frame runs of the waffle's animation, one list of beats per segment.
    /// </summary>
    internal static AnimationSegments<NuclearWaffleSegment, EnemyFrameId, NoAnimationCue> Segments { get; } =
        new AnimationSegments<NuclearWaffleSegment, EnemyFrameId, NoAnimationCue>(
            new Dictionary<NuclearWaffleSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
            {
                [NuclearWaffleSegment.BodyLoop] =
                [
                    NuclearWaffleAnimations.Show(EnemyFrameId.NuclearWaffleBodyTurned0, duration: 3),
                    NuclearWaffleAnimations.Show(EnemyFrameId.NuclearWaffleBodyTurned45, duration: 3),
                    NuclearWaffleAnimations.Show(EnemyFrameId.NuclearWaffleBodyTurned90, duration: 3),
                    NuclearWaffleAnimations.Show(EnemyFrameId.NuclearWaffleBodyTurned135, duration: 3),
                    NuclearWaffleAnimations.Show(EnemyFrameId.NuclearWaffleBodyTurned180, duration: 3),
                    NuclearWaffleAnimations.Show(EnemyFrameId.NuclearWaffleBodyTurned225, duration: 3),
                    NuclearWaffleAnimations.Show(EnemyFrameId.NuclearWaffleBodyTurned0, duration: 3),
                    NuclearWaffleAnimations.Show(EnemyFrameId.NuclearWaffleBodyTurned45, duration: 3),
                    NuclearWaffleAnimations.Show(EnemyFrameId.NuclearWaffleBodyTurned270, duration: 3),
                    NuclearWaffleAnimations.Show(EnemyFrameId.NuclearWaffleBodyTurned135, duration: 3),
                    NuclearWaffleAnimations.Show(EnemyFrameId.NuclearWaffleBodyTurned180, duration: 3),
                    NuclearWaffleAnimations.Show(EnemyFrameId.NuclearWaffleBodyTurned315, duration: 3),
                ],
            });

    /// <summary>
    /// The animation beginning at this segment.
    /// </summary>
    internal static Animation<NuclearWaffleSegment> StartingWith(NuclearWaffleSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// Only BodyLoop has an entry, so StartingWith throws KeyNotFoundException for any other
    /// segment, since it uses the Dictionary indexer. This initializer reads Segments, which works
    /// only because Segments is declared above it and static initializers run in textual order;
    /// moving it higher would leave Segments null here.
    /// </summary>
    internal static Dictionary<NuclearWaffleSegment, Animation<NuclearWaffleSegment>> StartingAt { get; } =
        new()
        {
            [NuclearWaffleSegment.BodyLoop] =
                Animation<NuclearWaffleSegment>.Looping([Segments.Whole(NuclearWaffleSegment.BodyLoop)]),
        };

    /// <summary>
    /// Because this field is declared after Segments and StartingAt, Mark runs only once both are
    /// built. The stored value matters less than the call, which happens during static
    /// initialization of the class.
    /// </summary>
    private static readonly bool __StateCatalogInitialized =
        StateGraphCatalogInitializations.Mark(typeof(NuclearWaffleAnimations));

    /// <summary>
    /// Wraps a frame and its duration in a Frame beat with no cue attached. All twelve BodyLoop
    /// beats use duration 3.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration)
        => new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false the method exits before registering anything, so this type adds
        // no entries on that call.
        if (!__registry.Begin(typeof(NuclearWaffleAnimations))) return;
        __registry.Name(typeof(NuclearWaffleAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAnimations", Array.Empty<Type>()));
        __registry.Enum<NuclearWaffleSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSegment", Array.Empty<Type>()), false);
        __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId", Array.Empty<Type>()), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue", Array.Empty<Type>()), false);
        // The generic animation types register their own parts through the same registry before
        // the dictionary and catalog that refer to them.
        AnimationSegments<NuclearWaffleSegment, EnemyFrameId, NoAnimationCue>.__StateRegister(__registry);
        Animation<NuclearWaffleSegment>.__StateRegister(__registry);
        __registry.Dictionary<NuclearWaffleSegment, Animation<NuclearWaffleSegment>>();
        __registry.Enum<NuclearWaffleSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSegment", Array.Empty<Type>()), false);
        __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId", Array.Empty<Type>()), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue", Array.Empty<Type>()), false);
        AnimationSegments<NuclearWaffleSegment, EnemyFrameId, NoAnimationCue>.__StateRegister(__registry);
        Animation<NuclearWaffleSegment>.__StateRegister(__registry);
        __registry.Dictionary<NuclearWaffleSegment, Animation<NuclearWaffleSegment>>();
        // Each catalog member holds a lambda, so the registry reads Segments and StartingAt
        // whenever it invokes the lambda, not at this call.
        __registry.Catalog(typeof(NuclearWaffleAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAnimations", Array.Empty<Type>()), new StateGraphCatalogMember("Segments", () => Segments), new StateGraphCatalogMember("StartingAt", () => StartingAt));
    }
}

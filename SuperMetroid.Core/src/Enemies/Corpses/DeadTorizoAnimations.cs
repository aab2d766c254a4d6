/*
 * Defines the dead Torizo's animation as one Stationary segment made of a single held standing
 * frame, and one animation that plays that segment whole and then holds. StartingWith looks up the
 * prepared animation by its starting segment. The state-graph registration names the enum,
 * segment, animation and dictionary types these values use, then catalogs Segments and StartingAt.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// Dead-Torizo animation: a single segment that holds the standing frame.
/// </summary>
internal static partial class DeadTorizoAnimations
{
    /// <summary>
    /// The dictionary maps each segment to its beats. Stationary has one beat that holds
    /// DeadTorizoStanding, so the animation never moves to another frame.
    /// </summary>
    internal static AnimationSegments<DeadTorizoSegment, EnemyFrameId, NoAnimationCue> Segments { get; } =
        new(new Dictionary<DeadTorizoSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
        {
            { DeadTorizoSegment.Stationary, [Hold(EnemyFrameId.DeadTorizoStanding)] },
        });

    /// <summary>
    /// Built from Segments, so Segments must initialize first; it does, because it is declared
    /// earlier in the same static class. AnimationEnd.Holds keeps the last beat showing once the
    /// segment ends.
    /// </summary>
    internal static Dictionary<DeadTorizoSegment, Animation<DeadTorizoSegment>> StartingAt { get; } = new()
    {
        { DeadTorizoSegment.Stationary, new([Segments.Whole(DeadTorizoSegment.Stationary)], AnimationEnd.Holds) },
    };

    /// <summary>
    /// A plain dictionary indexer, so a segment without an entry throws KeyNotFoundException. Only
    /// Stationary has an entry.
    /// </summary>
    internal static Animation<DeadTorizoSegment> StartingWith(DeadTorizoSegment segment) => StartingAt[segment];

    /// <summary>
    /// Wraps a frame as a HeldFrame beat with no cue type, which is how Segments describes a frame
    /// that stays on screen.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.HeldFrame(frame);

    /// <summary>
    /// Registration returns at once if Begin reports the type as already begun.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DeadTorizoAnimations))) { return; }
        __registry.Name(typeof(DeadTorizoAnimations),
                        new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadTorizoAnimations"));
        // The enum types that make up the segment and beat generics are registered before the
        // container types built from them.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment"), false);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(
            new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
        __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(
            new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"), false);
        global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment>.__StateRegister(__registry);
        // Registering the dictionary shape lets StartingAt be cataloged as a map from segment to
        // animation.
        __registry.Dictionary<global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment>>();
        // The same enum, segment, animation and dictionary calls are made a second time in the
        // same order before the catalog.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment"), false);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(
            new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
        __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(
            new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"), false);
        global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment>.__StateRegister(__registry);
        __registry.Dictionary<global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoSegment>>();
        // Both static tables are cataloged under their property names, and each is read through a
        // static lambda at catalog time.
        __registry.Catalog(
            typeof(DeadTorizoAnimations),
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadTorizoAnimations"),
            [
                new StateGraphCatalogMember("Segments", static () => Segments),
                new StateGraphCatalogMember("StartingAt", static () => StartingAt),
            ]);
    }

    /// <summary>
    /// Calling Mark during static initialization records this type with
    /// StateGraphCatalogInitializations.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(DeadTorizoAnimations));
}

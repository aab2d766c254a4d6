/*
 * Builds the fly's animation tables once and exposes them to enemy code and to the state-graph
 * catalog. A local beats table feeds Segments. Segments.Whole then feeds the looping Flight
 * animation stored in StartingAt, and StartingWith looks that animation up by segment. After both
 * tables exist, the type marks itself with StateGraphCatalogInitializations. __StateRegister
 * records the name, the enum and generic types the tables use, and a catalog entry that reads both
 * properties when called.
 */
#nullable enable
namespace SuperMetroid.Core.Enemies.Flies;

/// <summary>
/// Holds the fly's single looping wing animation. It is built once, in the static constructor,
/// before the type is first used.
/// </summary>
static internal partial class FlyAnimations
{
    /// <summary>
    /// This holds the value Mark returns. It is assigned only at the very end of the static
    /// constructor.
    /// </summary>
    private static readonly bool __StateCatalogInitialized;

    /// <summary>
    /// This getter-only static can be assigned only in the static constructor, so the segment table
    /// is built once per run.
    /// </summary>
    internal static global::SuperMetroid.Core.Animation.AnimationSegments<FlySegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue> Segments { get; }

    /// <summary>
    /// This is also assigned once in the static constructor. StartingWith reads it by key.
    /// </summary>
    internal static global::System.Collections.Generic.Dictionary<FlySegment, global::SuperMetroid.Core.Animation.Animation<FlySegment>> StartingAt { get; }

    /// <summary>
    /// Throws KeyNotFoundException for any segment other than Flight, the only key StartingAt
    /// holds.
    /// </summary>
    internal static global::SuperMetroid.Core.Animation.Animation<FlySegment> StartingWith(FlySegment segment)
    {
        return StartingAt[segment];
    }

    /// <summary>
    /// Builds one timed frame beat for the Flight table, passing the duration through unchanged.
    /// </summary>
    private static global::SuperMetroid.Core.Animation.AnimationBeat<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue> Show(global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId frame, int duration)
    {
        return new global::SuperMetroid.Core.Animation.AnimationBeat<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>.Frame(frame, duration);
    }

    /// <summary>
    /// The runtime runs this before any static member is first accessed, so outside code never sees
    /// Segments or StartingAt unset.
    /// </summary>
    static FlyAnimations()
    {
        // Beats are first gathered by segment in this local table. AnimationSegments is built only
        // once the table is complete.
        var beats = new global::System.Collections.Generic.Dictionary<FlySegment, global::SuperMetroid.Core.Animation.AnimationBeat<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>[]>();
        // Four wing poses at 2 each, so one wing beat lasts 4 × 2 = 8 duration units before the
        // loop starts over.
        beats[FlySegment.Flight] = new[]
        {
            Show(global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.FlyWingsRaisedOut, 2),
            Show(global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.FlyWingsRaised, 2),
            Show(global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.FlyWingsLevel, 2),
            Show(global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.FlyWingsLowered, 2),
        };
        // Segments must be built from the finished beats table before StartingAt, which reads
        // Segments.Whole.
        Segments = new global::SuperMetroid.Core.Animation.AnimationSegments<FlySegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>(beats);
        StartingAt = new global::System.Collections.Generic.Dictionary<FlySegment, global::SuperMetroid.Core.Animation.Animation<FlySegment>>
        {
            // Looping wraps the single Flight segment, so playback returns to FlyWingsRaisedOut
            // after FlyWingsLowered instead of holding the last pose.
            [FlySegment.Flight] = global::SuperMetroid.Core.Animation.Animation<FlySegment>.Looping([Segments.Whole(FlySegment.Flight)]),
        };
        // Marked last, only after both Segments and StartingAt are assigned.
        __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(FlyAnimations));
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing below is registered.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Flies.FlyAnimations)))
        {
            return;
        }

        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Flies.FlyAnimations), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Flies.FlyAnimations"));
        // Registers the enums that key and fill the tables, then the generic segment, animation
        // and dictionary types.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Flies.FlySegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Flies.FlySegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
        __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
        global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Enemies.Flies.FlySegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Flies.FlySegment>.__StateRegister(__registry);
        __registry.Dictionary<global::SuperMetroid.Core.Enemies.Flies.FlySegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Flies.FlySegment>>();
        __registry.Enum<global::SuperMetroid.Core.Enemies.Flies.FlySegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Flies.FlySegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
        __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
        global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Enemies.Flies.FlySegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Flies.FlySegment>.__StateRegister(__registry);
        __registry.Dictionary<global::SuperMetroid.Core.Enemies.Flies.FlySegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Flies.FlySegment>>();
        // Catalog members are read through lambdas, so the registry gets the property values at
        // the time it calls them, not at registration.
        __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.Flies.FlyAnimations), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Flies.FlyAnimations"), new global::SuperMetroid.Core.StateGraphCatalogMember[]
        {
            new global::SuperMetroid.Core.StateGraphCatalogMember("Segments", () => Segments),
            new global::SuperMetroid.Core.StateGraphCatalogMember("StartingAt", () => StartingAt),
        });
    }
}

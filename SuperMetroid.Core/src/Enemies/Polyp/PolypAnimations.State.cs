/*
 * Registers with a state-graph registry the types PolypAnimations uses, and catalogs its two
 * static members so the registry can read them. Registration of the segment, frame and cue enums
 * and of the generic animation types runs before the dictionary and catalog entries that depend on
 * them.
 */
#pragma warning disable CS0108, CS0109, CS8019, CS1522
namespace SuperMetroid.Core.Enemies.Polyp;

partial class PolypAnimations
{
    /// <summary>
    /// Only the registry calls this method; it takes no instance, because PolypAnimations is
    /// static.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // The rest of the method runs only when Begin returns true for this type.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Polyp.PolypAnimations))) return;
        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Polyp.PolypAnimations), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Polyp.PolypAnimations"));
        // These are the three type arguments of the AnimationSegments held by Segments, so each
        // gets a stable name, as the enclosing type did.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Polyp.PolypSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Polyp.PolypSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
        __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
        // Passes the same registry down so the generic animation types register their own parts,
        // following the same Begin-guarded pattern.
        global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Enemies.Polyp.PolypSegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Polyp.PolypSegment>.__StateRegister(__registry);
        // This is the dictionary shape of StartingAt, which maps each PolypSegment to its
        // pre-built animation.
        __registry.Dictionary<global::SuperMetroid.Core.Enemies.Polyp.PolypSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Polyp.PolypSegment>>();
        __registry.Enum<global::SuperMetroid.Core.Enemies.Polyp.PolypSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Polyp.PolypSegment"));
        __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
        __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
        global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Enemies.Polyp.PolypSegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Polyp.PolypSegment>.__StateRegister(__registry);
        __registry.Dictionary<global::SuperMetroid.Core.Enemies.Polyp.PolypSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Polyp.PolypSegment>>();
        // Each member is given as a lambda rather than a value, so the catalog reads Segments and
        // StartingAt when it calls them, after static initialization has built them.
        __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.Polyp.PolypAnimations), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Polyp.PolypAnimations"), new global::SuperMetroid.Core.StateGraphCatalogMember(nameof(Segments), () => Segments), new global::SuperMetroid.Core.StateGraphCatalogMember(nameof(StartingAt), () => StartingAt));
    }

    /// <summary>
    /// The initializer runs as part of the class's static initialization, so Mark is called for the
    /// type when PolypAnimations is first initialized.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Enemies.Polyp.PolypAnimations));
}

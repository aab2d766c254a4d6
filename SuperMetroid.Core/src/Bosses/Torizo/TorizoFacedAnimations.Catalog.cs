/*
 * Registers this class with an IStateGraphRegistry: its name, the enum, beat, array and dictionary
 * types that the Segments table is built from, and a catalog entry that reads Segments.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.Torizo;

internal static partial class TorizoFacedAnimations
{
    /// <summary>
    /// Mark runs as part of the class's static initialization; the field only keeps what it
    /// returns.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(TorizoFacedAnimations));

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns at once and nothing below is registered.
        if (!__registry.Begin(typeof(TorizoFacedAnimations)))
        {
            return;
        }

        __registry.Name(typeof(TorizoFacedAnimations), new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoFacedAnimations"));

        // The segment table's types are registered twice over.
        for (var pass = 0; pass < 2; pass++)
        {
            __registry.Enum<TorizoBodySegment>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoBodySegment"), false);
            __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
            AnimationBeat<EnemyFrameId, TorizoCue>.__StateRegister(__registry);
            __registry.Array<AnimationBeat<EnemyFrameId, TorizoCue>>();
            __registry.Dictionary<TorizoBodySegment, AnimationBeat<EnemyFrameId, TorizoCue>[]>();
        }

        // The member is given as a lambda, so Segments is read only when the registry invokes it,
        // not during this call.
        __registry.Catalog(typeof(TorizoFacedAnimations), new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoFacedAnimations"), new StateGraphCatalogMember("Segments", () => Segments));
    }
}

/*
 * Exposes Botwoon's touch and shot reactions by forwarding to the matching SpeciesOwnReactions
 * members. Registers the class with the state graph under its name only, with no node or catalog
 * entries.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Botwoon;

internal static partial class BotwoonReactions
{
    internal static EnemyReaction Touch => SpeciesOwnReactions.BotwoonTouch;

    internal static EnemyReaction Shot => SpeciesOwnReactions.BotwoonShot;

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.Botwoon.BotwoonReactions)))
        {
            return;
        }
        __registry.Name(typeof(global::SuperMetroid.Core.Bosses.Botwoon.BotwoonReactions), new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonReactions", global::System.Array.Empty<global::System.Type>()));
    }
}

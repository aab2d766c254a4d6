/*
 * Defines the fireflea's touch and shot reactions as species-scoped reactions. It also marks this
 * class with the state graph catalog when its static fields initialize.
 */
namespace SuperMetroid.Core.Enemies.Fireflea;

internal static partial class FirefleaReactions
{
    internal static EnemyReaction Touch { get; } = EnemyReaction.OfSpecies("Fireflea.Touch");
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Fireflea.Shot");

    private static readonly bool __StateCatalogInitialized =
        StateGraphCatalogInitializations.Mark(typeof(FirefleaReactions));
}

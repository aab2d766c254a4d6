/*
 * Holds the single reaction instance that MetareeEntity compares by reference when choosing its
 * own handlers.
 */
namespace SuperMetroid.Core.Enemies.Metaree;

[StateGraphCatalog]
[StateGraph(restorePublic: false)]
internal static partial class MetareeReactions
{
    [StateGraph(Order: 1)]
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Metaree.Shot");
}

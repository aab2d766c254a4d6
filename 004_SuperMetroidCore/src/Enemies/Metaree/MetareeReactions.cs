using SuperMetroid.Core.State.Core;

namespace SuperMetroid.Core.Enemies.Metaree;

[StateMethodCatalog]
[StateGraph(restorePublic: false)]
internal static class MetareeReactions
{
    /// <summary>
    /// Compared by reference elsewhere, so this instance must stay the single identity.
    /// </summary>
    [StateGraph(Order: 1)]
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Metaree.Shot");
}

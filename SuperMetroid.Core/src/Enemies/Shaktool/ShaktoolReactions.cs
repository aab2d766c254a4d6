/*
 * Defines the Touch and Shot reactions, each created once from a fixed species-scoped name.
 */
namespace SuperMetroid.Core.Enemies.Shaktool;

[StateGraphCatalog]
internal static partial class ShaktoolReactions
{
    internal static EnemyReaction Touch { get; } = EnemyReaction.OfSpecies("Shaktool.Touch");

    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Shaktool.Shot");
}

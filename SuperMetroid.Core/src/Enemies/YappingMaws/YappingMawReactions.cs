/*
 * Holds the Yapping Maw's touch and shot reactions, each created once as a static instance.
 */
namespace SuperMetroid.Core.Enemies.YappingMaws;

internal static partial class YappingMawReactions
{
    internal static EnemyReaction Touch { get; } =
        EnemyReaction.OfSpecies("YappingMaw.Touch");

    internal static EnemyReaction Shot { get; } =
        EnemyReaction.OfSpecies("YappingMaw.Shot");
}

/*
 * Gives the Magdollite touch and shot reactions, each found by a species key.
 */
namespace SuperMetroid.Core.Enemies.Magdollite;

internal static partial class MagdolliteReactions
{
    internal static EnemyReaction Touch { get; } = EnemyReaction.OfSpecies("Magdollite.Touch");

    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Magdollite.Shot");
}

/*
 * Holds the single shot reaction, created from a species-scoped key.
 */
namespace SuperMetroid.Core.Enemies.KiHunters;

internal static partial class KiHunterReactions
{
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("KiHunter.Shot");
}

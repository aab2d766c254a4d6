/*
 * Forwards Spore Spawn touch and shot reactions to the species' own reaction entries.
 */
namespace SuperMetroid.Core.Bosses.SporeSpawn;

using SuperMetroid.Core.Enemies;

internal static partial class SporeSpawnReactions
{
    internal static EnemyReaction Touch => SpeciesOwnReactions.SporeSpawnTouch;

    internal static EnemyReaction Shot => SpeciesOwnReactions.SporeSpawnShot;
}

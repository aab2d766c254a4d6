/*
 * Lists the Spore Spawn spawner motions; Releasing is the only one.
 */
namespace SuperMetroid.Core.Bosses.SporeSpawn;

internal enum SporeSpawnSpawnerMotion
{
    Releasing
}

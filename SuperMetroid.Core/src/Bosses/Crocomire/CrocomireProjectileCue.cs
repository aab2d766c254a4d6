/*
 * Names the two cues a Crocomire projectile can act on.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

internal enum CrocomireProjectileCue
{
    Delete,
    SpawnDrops
}

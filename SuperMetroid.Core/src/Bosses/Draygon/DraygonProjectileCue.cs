/*
 * Names the cues a Draygon projectile can act on, including sticking to Samus.
 */
namespace SuperMetroid.Core.Bosses.Draygon;

internal enum DraygonProjectileCue
{
    Delete,
    Fire,
    SpawnDrops,
    StickToSamus
}

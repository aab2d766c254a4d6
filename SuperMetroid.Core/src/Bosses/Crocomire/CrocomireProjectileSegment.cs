/*
 * Names the kinds of Crocomire projectile segment, one per sort of projectile.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

internal enum CrocomireProjectileSegment
{
    BridgeFragment,
    Mouth,
    Shot,
    SpikeWallPiece
}

/*
 * Names the kinds of motion Crocomire's shots, bridge fragments and wall pieces follow.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

internal enum CrocomireProjectileMotion
{
    BridgeFragmentFalling,
    ShotAiming,
    ShotFlying,
    SpikeWallCollapsing
}

/*
 * Names the Draygon projectile segments, for goop and wall turret pieces.
 */
namespace SuperMetroid.Core.Bosses.Draygon;

internal enum DraygonProjectileSegment
{
    Goop,
    GoopShot,
    GoopTouch,
    WallTurretBloom,
    WallTurretFlight
}

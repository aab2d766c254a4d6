/*
 * Five trail segments, where EndsWithoutSparkle is 0 and the default.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum ProjectileTrailSegment
{
    EndsWithoutSparkle,
    LeftIce,
    RightIce,
    Wave,
    Missile
}

/*
 * Three Kraid rock segments; RisingRightPose is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Projectiles;

internal enum KraidRockSegment
{
    RisingRightPose,
    SharedPose,
    SpitRockShot
}

/*
 * Four space pirate projectile segments; ClawThrowingLeft is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum SpacePirateProjectileSegment
{
    ClawThrowingLeft,
    ClawThrowingRight,
    LaserLeft,
    LaserRight
}

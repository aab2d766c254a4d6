/*
 * Names the two eye door projectile motions: a flying shot and falling sweat.
 */
namespace SuperMetroid.Core.Enemies.EyeDoor;

internal enum EyeDoorProjectileMotion
{
	ShotFlying,
	SweatFalling
}

/*
 * Single cue for Kraid rocks; its only member is the default.
 */
namespace SuperMetroid.Core.Enemies.Projectiles;

internal enum KraidRockCue
{
    StopFlyingFromNextPass
}

/*
 * Two work robot cues; CountDownLaserCooldown is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots;

internal enum WorkRobotCueKind
{
    CountDownLaserCooldown,
    Footstep
}

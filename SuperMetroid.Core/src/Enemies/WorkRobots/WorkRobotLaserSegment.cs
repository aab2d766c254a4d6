/*
 * Two work robot laser segments; Flare is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots;

internal enum WorkRobotLaserSegment
{
    Flare,
    Ring
}

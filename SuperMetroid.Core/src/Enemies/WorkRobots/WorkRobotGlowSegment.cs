/*
 * Two work robot glow segments; Glowing is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots;

internal enum WorkRobotGlowSegment
{
    Glowing,
    Restarting
}

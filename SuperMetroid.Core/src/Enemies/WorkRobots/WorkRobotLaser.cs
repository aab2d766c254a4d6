/*
 * Three work robot laser directions; Downward is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots;

internal enum WorkRobotLaser
{
    Downward,
    Horizontal,
    Upward
}

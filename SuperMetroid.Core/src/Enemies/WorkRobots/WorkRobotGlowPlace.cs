/*
 * Four work robot glow places; AtFarEnd is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots;

internal enum WorkRobotGlowPlace
{
    AtFarEnd,
    AtFirstEnd,
    NearFarEnd,
    NearFirstEnd
}

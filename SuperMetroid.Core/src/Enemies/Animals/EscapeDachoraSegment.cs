/*
 * Seven internal segments: a left and right run for each of low and high tide, then three escape
 * runs.
 */
namespace SuperMetroid.Core.Enemies.Animals;

internal enum EscapeDachoraSegment
{
    RunningAroundLowTideLeft,
    RunningAroundLowTideRight,
    RunningAroundHighTideLeft,
    RunningAroundHighTideRight,
    RunningForEscape,
    RunningForEscapeAccelerating,
    RunningForEscapeMaximumSpeed,
}

/*
 * Five shutter segments, alphabetical; FullyGrown is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Shutters;

internal enum ShutterSegment
{
    FullyGrown,
    HalfGrown,
    KamerPlatform,
    QuarterGrown,
    ThreeQuartersGrown
}

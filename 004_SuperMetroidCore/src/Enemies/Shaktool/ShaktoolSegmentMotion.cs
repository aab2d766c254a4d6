namespace SuperMetroid.Core.Enemies.Shaktool;

internal enum ShaktoolSegmentMotion
{
    DriveTailAndReverseAtWalls,
    Idle,
    OrbitAndOrientCenter,
    OrbitPreviousSegment
}

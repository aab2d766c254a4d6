/*
 * Four Shaktool segment motions; DriveTailAndReverseAtWalls is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Shaktool;

public enum ShaktoolSegmentMotion
{
    DriveTailAndReverseAtWalls,
    Idle,
    OrbitAndOrientCenter,
    OrbitPreviousSegment
}

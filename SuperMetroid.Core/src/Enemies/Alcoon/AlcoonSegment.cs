/*
 * Eight internal segments: four left-facing members, then the same four facing right, in matching
 * order.
 */
namespace SuperMetroid.Core.Enemies.Alcoon;

internal enum AlcoonSegment
{
    WalkingLeft,
    FireLeft,
    AirborneLeftLookingUp,
    AirborneLeftLookingForward,
    WalkingRight,
    FireRight,
    AirborneRightLookingUp,
    AirborneRightLookingForward,
}

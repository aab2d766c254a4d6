/*
 * Eight Yard directions, one per surface and heading; OnCeilingMovingLeft is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Yard;

public enum YardDirection
{
    OnCeilingMovingLeft,
    OnCeilingMovingRight,
    OnFloorMovingLeft,
    OnFloorMovingRight,
    OnLeftWallMovingDown,
    OnLeftWallMovingUp,
    OnRightWallMovingDown,
    OnRightWallMovingUp
}

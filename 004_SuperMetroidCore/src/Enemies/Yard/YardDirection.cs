namespace SuperMetroid.Core.Enemies.Yard;

internal enum YardDirection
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

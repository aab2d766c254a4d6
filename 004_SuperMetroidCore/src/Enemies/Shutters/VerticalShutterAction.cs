namespace SuperMetroid.Core.Enemies.Shutters;

internal enum VerticalShutterAction
{
    Activate,
    MovingDown,
    MovingUp,
    Still,
    StoppedAfterMovingDown,
    StoppedAfterMovingUp,
    WaitForHorizontalProximity,
    WaitForTimer
}

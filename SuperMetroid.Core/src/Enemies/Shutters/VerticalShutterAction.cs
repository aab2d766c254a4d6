/*
 * Eight vertical shutter actions; Activate is 0, so default means Activate.
 */
namespace SuperMetroid.Core.Enemies.Shutters;

public enum VerticalShutterAction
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

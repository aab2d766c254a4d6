namespace SuperMetroid.Core.Enemies.Shutters;

internal enum GrowingShutterAction
{
    Grow,
    WaitForProximity,
    WaitForTimer
}

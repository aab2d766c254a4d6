/*
 * Growing shutter's three actions; Grow is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Shutters;

public enum GrowingShutterAction
{
    Grow,
    WaitForProximity,
    WaitForTimer
}

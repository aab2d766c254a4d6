/*
 * Names the reserve tank pictures; Fill1 to Fill7 run consecutively from 3 to 9.
 */
namespace SuperMetroid.Core.Frontend.Pause;

public enum PauseReserveTankVisual
{
    Full,
    EndCap,
    Empty,
    Fill1,
    Fill2,
    Fill3,
    Fill4,
    Fill5,
    Fill6,
    Fill7,
}

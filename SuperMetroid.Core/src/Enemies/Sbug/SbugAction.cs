/*
 * Sbug's seven actions; ActivateMoveForward is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Sbug;

public enum SbugAction
{
    ActivateMoveForward,
    ActivateMoveForwardThenWait,
    ActivateZigZag,
    MoveForward,
    MoveForwardThenWait,
    WaitForSamus,
    ZigZag
}

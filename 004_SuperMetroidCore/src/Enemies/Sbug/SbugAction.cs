namespace SuperMetroid.Core.Enemies.Sbug;

internal enum SbugAction
{
    ActivateMoveForward,
    ActivateMoveForwardThenWait,
    ActivateZigZag,
    MoveForward,
    MoveForwardThenWait,
    WaitForSamus,
    ZigZag
}

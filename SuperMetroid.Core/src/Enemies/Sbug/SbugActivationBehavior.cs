/*
 * Three Sbug activation behaviours; MoveForward is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Sbug;

internal enum SbugActivationBehavior
{
    MoveForward,
    MoveForwardThenWait,
    ZigZag
}

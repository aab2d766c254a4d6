/*
 * A step hook that runs alongside room effects.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IStepWithRoomEffects
{
    void StepWithRoomEffects();
}

/*
 * A step hook for the slot before enemy selection.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IStepBeforeEnemySelection
{
    void StepBeforeEnemySelection();
}

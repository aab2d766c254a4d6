/*
 * A step hook for the slot after the enemy pass.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IStepAfterEnemyPass
{
    void StepAfterEnemyPass();
}

/*
 * A frozen-state turn: a bool preemption check and a void frozen step.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyFrozenAi
{
    bool PreemptFrozenTurn();
    void RunFrozen();
}

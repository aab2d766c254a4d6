/*
 * A contract for an enemy's main AI step, which is given an IEnemyAiFrame.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyAi
{
    void RunMainAi(IEnemyAiFrame frame);
}

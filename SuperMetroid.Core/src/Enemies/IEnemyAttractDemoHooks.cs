/*
 * A single hook that starts a Kraid phase wait from an update count.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyAttractDemoHooks
{
    void StartKraidPhaseWait(int updates);
}

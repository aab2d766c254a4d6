/*
 * A single parameterless Leave method with no result.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyDeparture
{
    void Leave();
}

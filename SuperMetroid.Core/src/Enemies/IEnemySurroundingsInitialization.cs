/*
 * An initialization that needs population surroundings; it inherits Capabilities.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemySurroundingsInitialization : IEnemyEntity
{
    void Initialize(EnemyPopulationSurroundings surroundings);
}

/*
 * A parameterless initialization that inherits Capabilities from IEnemyEntity.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyInitialization : IEnemyEntity
{
    void Initialize();
}

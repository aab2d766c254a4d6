/*
 * Exposes an enemy's capabilities; IEnemyInitialization and IEnemySurroundingsInitialization
 * extend it.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyEntity
{
    EnemyCapabilities Capabilities { get; }
}

/*
 * Exposes an enemy's power bomb reaction as a read-only property.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyPowerBombReaction
{
    EnemyPowerBombReaction PowerBombReaction { get; }
}

/*
 * Exposes an enemy's shot reaction as a read-only property.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyShotReaction
{
    EnemyShotReaction ShotReaction { get; }
}

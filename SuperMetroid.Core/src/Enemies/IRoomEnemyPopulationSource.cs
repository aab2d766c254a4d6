/*
 * Exposes a room's enemy population definition.
 */
namespace SuperMetroid.Core.Enemies;

public interface IRoomEnemyPopulationSource
{
    RoomEnemyPopulationDefinition Population { get; }
}

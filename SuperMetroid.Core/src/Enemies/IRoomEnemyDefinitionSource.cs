/*
 * Reads an enemy definition by id and a falling tube population by MotherBrainTubePiece.
 */
namespace SuperMetroid.Core.Enemies;

public interface IRoomEnemyDefinitionSource
{
    RoomEnemyDefinition ReadEnemyDefinition(EnemyDefinitionId definitionId);
    RoomEnemyPlacement ReadFallingTubePopulation(MotherBrainTubePiece piece);
}

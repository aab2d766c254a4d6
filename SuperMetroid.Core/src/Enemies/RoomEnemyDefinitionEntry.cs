namespace SuperMetroid.Core.Enemies;

/// <summary>
/// A compiled entry of the room-enemy definition table.
/// </summary>
/// <param name="Id">The definition ID.</param>
/// <param name="Definition">The behaviour of a spawn that uses this definition.</param>
public readonly partial record struct RoomEnemyDefinitionEntry(
    EnemyDefinitionId Id,
    RoomEnemyDefinition Definition);

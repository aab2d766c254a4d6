/*
 * An internal lifecycle contract: it lists interactive enemies, initializes a place from a
 * definition, sets up populated or spawned enemies, spawns one enemy, and runs a place's main AI.
 * That last call differs from IEnemyAi.RunMainAi by also taking the place.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal interface IEnemyLifecycle
{
    IReadOnlyList<RoomEnemyOccupant> InteractiveEnemies { get; }
    RoomEnemyOccupant InitializePlaceFromDefinition(
        RoomEnemyPlace place,
        EnemySpawn spawn,
        RoomEnemyDefinition definition);
    void SetUpEnemy(
        RoomEnemyOccupant occupant,
        PopulationEnemySpawn spawn,
        EnemyPopulationSurroundings surroundings);
    void SetUpSpawnedEnemy(
        RoomEnemyOccupant occupant,
        IEnemyBuild build);
    /// <summary>
    /// The constraint makes the spawn value its own builder, since it must both derive from
    /// EnemySpawn and implement IEnemyBuild.
    /// </summary>
    RoomEnemyPlace SpawnEnemy<TSpawn>(TSpawn spawn)
        where TSpawn : EnemySpawn, IEnemyBuild;
    void RunMainAi(RoomEnemyPlace place, IEnemyAiFrame frame);
}

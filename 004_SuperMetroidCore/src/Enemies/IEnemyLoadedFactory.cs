namespace SuperMetroid.Core.Enemies;

/// <summary>
/// A species that names the enemy definitions it places and builds each of them when its room's
/// population loads, with that load's surroundings.
/// </summary>
internal interface IEnemyLoadedFactory<TSettings> where TSettings : EnemySpawnSettings
{
    IReadOnlyList<EnemyDefinitionId> Definitions { get; }

    EnemyOccupant Create(RoomEnemyOccupant occupant, TSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common, EnemyPopulationSurroundings surroundings);
}

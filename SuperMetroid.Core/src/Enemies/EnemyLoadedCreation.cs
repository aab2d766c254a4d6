namespace SuperMetroid.Core.Enemies;

/// <summary>Builds one enemy placed by its room's population load, with that load's surroundings.</summary>
internal delegate EnemyOccupant EnemyLoadedCreation<in TSettings>(
    RoomEnemyOccupant occupant, TSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common,
    EnemyPopulationSurroundings surroundings)
    where TSettings : EnemySpawnSettings;

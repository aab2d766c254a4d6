namespace SuperMetroid.Core.Enemies;

/// <summary>Builds one placed enemy from its typed settings.</summary>
internal delegate EnemyOccupant EnemySpawnCreation<in TSettings>(
    RoomEnemyOccupant occupant, TSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
    where TSettings : EnemySpawnSettings;

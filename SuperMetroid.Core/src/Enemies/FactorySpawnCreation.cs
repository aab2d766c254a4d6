namespace SuperMetroid.Core.Enemies;

/// <summary>Adapts a spawn factory to SpeciesSpawnCreation; Create forwards every argument to it.</summary>
internal sealed class FactorySpawnCreation<TSettings>(IEnemySpawnFactory<TSettings> factory) : SpeciesSpawnCreation<TSettings>
    where TSettings : EnemySpawnSettings
{
    private readonly IEnemySpawnFactory<TSettings> _factory = Ensure.NotNull(factory);

    internal override EnemyOccupant Create(RoomEnemyOccupant occupant, TSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common) => _factory.Create(occupant, settings, place, common);
}

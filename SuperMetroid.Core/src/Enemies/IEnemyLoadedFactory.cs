namespace SuperMetroid.Core.Enemies;

/// <summary>
/// A species that names the enemy definitions it places and builds each of them when its room's
/// population loads, with that load's surroundings.
/// </summary>
internal interface IEnemyLoadedFactory<TSettings> : IEnemyEntityFactory where TSettings : EnemySpawnSettings
{
    IReadOnlyList<EnemyDefinitionId> Definitions { get; }

    EnemyOccupant CreateLoaded(RoomEnemyOccupant occupant, TSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common, EnemyPopulationSurroundings surroundings);

    /// <summary>A species that offers nothing else places its own definitions through CreateLoaded.</summary>
    void IEnemyEntityFactory.OfferCreations(EnemySpeciesRegistrar registrar) => Ensure.NotNull(registrar).Loads(this);
}

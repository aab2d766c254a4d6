/*
 * Lets an IEnemyLoadedFactory stand in as a SpeciesLoadedCreation for one settings type. The
 * factory passes through Ensure.NotNull when this object is built, and the reference is stored
 * read-only.
 */
namespace SuperMetroid.Core.Enemies;

/// <summary>Adapts a loaded factory to SpeciesLoadedCreation; Create forwards every argument to it.</summary>
internal sealed class FactoryLoadedCreation<TSettings>(IEnemyLoadedFactory<TSettings> factory) : SpeciesLoadedCreation<TSettings>
    where TSettings : EnemySpawnSettings
{
    private readonly IEnemyLoadedFactory<TSettings> _factory = Ensure.NotNull(factory);

    /// <summary>
    /// The result is whatever CreateLoaded returns; nothing is kept between calls.
    /// </summary>
    internal override EnemyOccupant Create(RoomEnemyOccupant occupant, TSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common, EnemyPopulationSurroundings surroundings) =>
        _factory.CreateLoaded(occupant, settings, place, common, surroundings);
}

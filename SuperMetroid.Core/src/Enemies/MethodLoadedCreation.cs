/*
 * Adapts a creation delegate to the species loaded-creation type. The constructor rejects a null
 * delegate, and Create forwards all five arguments to it unchanged and returns its result.
 */
namespace SuperMetroid.Core.Enemies;

internal sealed class MethodLoadedCreation<TSettings> : SpeciesLoadedCreation<TSettings>
    where TSettings : EnemySpawnSettings
{
    private readonly EnemyLoadedCreation<TSettings> _create;

    internal MethodLoadedCreation(EnemyLoadedCreation<TSettings> create)
    {
        _create = Ensure.NotNull(create);
    }

    internal override EnemyOccupant Create(RoomEnemyOccupant occupant, TSettings settings,
        RoomEnemyPlace place, EnemyCommonParticipation common,
        EnemyPopulationSurroundings surroundings)
    {
        return _create(occupant, settings, place, common, surroundings);
    }
}

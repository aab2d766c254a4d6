/*
 * Ties an enemy placed by its room's population load to a creation strategy. Loaded wraps the
 * spawn and the given surroundings in a build. Later, that build's Create passes the spawn's
 * settings and those surroundings to the creation. The placement never respawns, so Respawn is
 * null.
 */
namespace SuperMetroid.Core.Enemies;

internal sealed partial class LoadedEnemySpawn<TSettings> : PopulationEnemySpawn
    where TSettings : EnemySpawnSettings
{
    private readonly TSettings _settings;
    private readonly SpeciesLoadedCreation<TSettings> _create;

    internal LoadedEnemySpawn(
        RoomEnemyPlacement placement,
        TSettings settings,
        SpeciesLoadedCreation<TSettings> create)
        : base(NeverRespawning(placement, "placed only by its room's population load"))
    {
        _settings = Ensure.NotNull(settings);
        _create = Ensure.NotNull(create);
    }

    internal override IEnemyBuild? Respawn => null;

    internal override IEnemyBuild Loaded(EnemyPopulationSurroundings surroundings)
    {
        return new InSurroundings(this, Ensure.NotNull(surroundings));
    }

    /// <summary>
    /// Holds one load's surroundings. Each call to Loaded yields a separate build bound to its own
    /// surroundings while sharing the spawn's settings and creation.
    /// </summary>
    private sealed class InSurroundings : IEnemyBuild
    {
        private LoadedEnemySpawn<TSettings> _spawn;
        private EnemyPopulationSurroundings _surroundings;

        public InSurroundings(LoadedEnemySpawn<TSettings> spawn, EnemyPopulationSurroundings surroundings)
        {
            _spawn = spawn;
            _surroundings = surroundings;
        }

        public EnemyOccupant Create(RoomEnemyOccupant occupant, RoomEnemyPlace place,
            EnemyCommonParticipation common)
        {
            return _spawn._create.Create(occupant, _spawn._settings, place, common, _surroundings);
        }
    }
}

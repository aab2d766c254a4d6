/*
 * Pairs a placement with fixed settings and a SpeciesSpawnCreation strategy, so the spawn can
 * build its enemy. The spawn acts as its own build both when it respawns and when it is loaded.
 */
namespace SuperMetroid.Core.Enemies;

internal sealed partial class OrdinaryEnemySpawn<TSettings> : PopulationEnemySpawn, IEnemyBuild
    where TSettings : EnemySpawnSettings
{
    private readonly TSettings _settings;
    private readonly SpeciesSpawnCreation<TSettings> _create;

    internal OrdinaryEnemySpawn(RoomEnemyPlacement placement, TSettings settings, SpeciesSpawnCreation<TSettings> create)
        : base(placement)
    {
        _settings = Ensure.NotNull(settings);
        _create = Ensure.NotNull(create);
    }

    // Why: explicit method delegates remain supported as a thin convenience wrapper around SpeciesSpawnCreation.
    internal OrdinaryEnemySpawn(RoomEnemyPlacement placement, TSettings settings, EnemySpawnCreation<TSettings> create)
        : this(placement, settings, new MethodSpawnCreation<TSettings>(create)) { }

    internal override IEnemyBuild Respawn => this;

    /// <summary>
    /// The surroundings are ignored, because settings and creator are fixed at construction and the
    /// same build serves any loaded context.
    /// </summary>
    internal override IEnemyBuild Loaded(EnemyPopulationSurroundings surroundings) => this;

    /// <summary>
    /// The stored settings fill in the one argument the creation strategy needs beyond what the
    /// caller supplies.
    /// </summary>
    public EnemyOccupant Create(RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common)
        => _create.Create(occupant, _settings, place, common);
}

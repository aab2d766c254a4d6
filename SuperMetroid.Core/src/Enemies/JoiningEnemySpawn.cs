/*
 * Builds an enemy that joins an existing encounter. The spawn stores its settings, a factory and
 * the encounter, and Create passes them to the factory's CreateJoining along with the occupant,
 * place and participation it is given. The base placement is made non-respawning, and Respawn is
 * null.
 */
namespace SuperMetroid.Core.Enemies;

internal sealed partial class JoiningEnemySpawn<TEncounter, TSettings> : EnemySpawn, IEnemyBuild
    where TEncounter : class
    where TSettings : EnemySpawnSettings
{
    private readonly IEnemyJoiningFactory<TEncounter, TSettings> _factory;
    private readonly TSettings _settings;
    private readonly TEncounter _encounter;

    internal JoiningEnemySpawn(
        RoomEnemyPlacement placement,
        TSettings settings,
        IEnemyJoiningFactory<TEncounter, TSettings> factory,
        TEncounter encounter)
        : base(NeverRespawning(placement, "spawned joining an encounter"))
    {
        _settings = Ensure.NotNull(settings);
        _factory = Ensure.NotNull(factory);
        _encounter = Ensure.NotNull(encounter);
    }

    internal override IEnemyBuild? Respawn => null;

    public EnemyOccupant Create(RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        // The same stored encounter is passed on every call, so each enemy built here joins that
        // one encounter.
        return _factory.CreateJoining(occupant, _settings, place, common, _encounter);
    }
}

/*
 * Adapts an EnemySpawnCreation delegate to the SpeciesSpawnCreation contract. Each Create call
 * passes its arguments straight to the delegate and returns the delegate's result.
 */
namespace SuperMetroid.Core.Enemies;

internal sealed partial class MethodSpawnCreation<TSettings> : SpeciesSpawnCreation<TSettings>
    where TSettings : EnemySpawnSettings
{
    private readonly EnemySpawnCreation<TSettings> _create;

    /// <summary>
    /// The delegate is stored once and reused by every later Create call.
    /// </summary>
    internal MethodSpawnCreation(EnemySpawnCreation<TSettings> create) => _create = Ensure.NotNull(create);

    internal override EnemyOccupant Create(RoomEnemyOccupant occupant, TSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common) => _create(occupant, settings, place, common);
}

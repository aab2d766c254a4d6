/*
 * Creates Ceres elevator door entities for the one definition it lists. It passes each entity the
 * door behavior and room floor it was given at construction, and checks both for null.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

internal sealed partial class CeresElevatorDoorFactory : IEnemySpawnFactory<EnemySpawnSettings>
{
    private readonly CeresDoorBehavior _doors;
    private readonly RoomFloor _floor;

    public CeresElevatorDoorFactory(CeresDoorBehavior doors, RoomFloor floor)
    {
        _doors = Ensure.NotNull(doors, nameof(doors));
        _floor = Ensure.NotNull(floor, nameof(floor));
        Definitions = [EnemyDefinitionId.CeresElevatorDoor];
    }

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; }

    public EnemyOccupant Create(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
    {
        // Only place is null-checked here, and the spawn settings are not passed to the entity.
        return EnemyOccupant.Of(new CeresElevatorDoorEntity(_doors, occupant, Ensure.NotNull(place, nameof(place)), common, _floor));
    }
}

/*
 * Builds the Ceres door and wall entities for the enemy system, and every one of them shares the
 * single CeresDoorBehavior given at construction. OfferCreations links four definition ids to
 * creation methods, each with its own settings type. The registrar then calls those methods with
 * the occupant, settings, place and common participation. The two methods that read a direction
 * from their settings throw InvalidDataException for anything other than left or right, before any
 * entity is built.
 */
using System.IO;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

internal sealed partial class CeresDoorFactory : IEnemyEntityFactory, IStateGraphNode
{
    /// <summary>
    /// Shared by every entity this factory builds, so all the Ceres doors and walls it creates see
    /// the same behavior object.
    /// </summary>
    private readonly CeresDoorBehavior _doors;

    public CeresDoorFactory(CeresDoorBehavior doors)
    {
        _doors = Ensure.NotNull(doors, nameof(doors));
    }

    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        // The NotNull check runs on this first call only; the later calls reuse the already
        // checked registrar.
        Ensure.NotNull(registrar, nameof(registrar)).Spawns<CeresDoorSpawnSettings>([EnemyDefinitionId.CeresDoor], CreateDoor);
        registrar.Spawns<EnemySpawnSettings>([EnemyDefinitionId.CeresRidleyRoomDoor], CreateRidleyRoomDoor);
        registrar.Spawns<EnemySpawnSettings>([EnemyDefinitionId.CeresElevatorRoomWall], CreateElevatorRoomWall);
        registrar.Spawns<CeresGetawayChamberWallSpawnSettings>([EnemyDefinitionId.CeresGetawayChamberWall], CreateGetawayChamberWall);
    }

    /// <summary>
    /// The spawn settings are not read. This is the only entity here wrapped with Of rather than
    /// Running.
    /// </summary>
    private EnemyOccupant CreateRidleyRoomDoor(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
    {
        return EnemyOccupant.Of(new CeresRidleyRoomDoorEntity(_doors, occupant, place, common));
    }

    private EnemyOccupant CreateElevatorRoomWall(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
    {
        return EnemyOccupant.Running(new CeresElevatorRoomWallEntity(_doors, occupant, place, common));
    }

    /// <summary>
    /// Only left and right facings are accepted; any other value throws InvalidDataException, and
    /// the message names that value.
    /// </summary>
    private EnemyOccupant CreateDoor(RoomEnemyOccupant occupant, CeresDoorSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
    {
        HorizontalDirection facing = settings.Facing;
        if (facing is not (HorizontalDirection.Left or HorizontalDirection.Right))
        {
            throw new InvalidDataException($"No Ceres door faces {settings.Facing}.");
        }

        return EnemyOccupant.Running(new CeresDoorEntity(_doors, occupant, place, common, settings.Facing));
    }

    internal EnemyOccupant CreateGetawayChamberWall(RoomEnemyOccupant occupant, CeresGetawayChamberWallSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
    {
        HorizontalDirection side = Ensure.NotNull(settings, nameof(settings)).Side;
        // Left maps to the left-wall segment and right to the right-wall segment. For example,
        // Side = Right builds a wall with GetawayChamberRightWall, while any other side throws.
        CeresDoorSegment segment = side switch
        {
            HorizontalDirection.Left => CeresDoorSegment.GetawayChamberLeftWall,
            HorizontalDirection.Right => CeresDoorSegment.GetawayChamberRightWall,
            _ => throw new InvalidDataException($"No getaway chamber wall stands on side {side}."),
        };

        return EnemyOccupant.Running(new CeresGetawayChamberWallEntity(_doors, occupant, place, common, segment));
    }
}

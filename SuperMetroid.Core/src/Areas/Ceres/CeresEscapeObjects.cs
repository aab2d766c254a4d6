/*
 * Seals the elevator door: claims a room object place, points it at the door's top block, makes
 * that block and the three below it solid, then turns the place into the door seal object.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Areas.Ceres;

internal sealed partial class CeresEscapeObjects : IStateGraphNode
{
    private readonly RoomObjectPlaceList _places;

    internal CeresEscapeObjects(RoomObjectPlaceList places) => _places = Ensure.NotNull(places);

    public void SealElevatorDoor(SuperMetroid.Core.Rooms.LevelData.RoomLevelData level)
    {
        Ensure.NotNull(level);

        var doorBlock = level.GridBlock(CeresElevatorDoorSealDefinitions.DoorTop);
        var place = _places.Spawn();
        // With no free place the door stays open, and no collision is written either.
        if (place == null)
        {
            return;
        }

        place.Block = doorBlock;
        for (int rowOffset = 0; rowOffset < 4; rowOffset++)
        {
            level.SetCollision(doorBlock + new Spatial.Offset16<Spatial.RoomBlocks>(0, rowOffset), RoomCollisionType.SolidBlock);
        }

        place.Become(new CeresElevatorDoorSealObject());
    }
}

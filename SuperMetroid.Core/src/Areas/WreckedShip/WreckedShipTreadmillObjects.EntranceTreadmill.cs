/*
 * Places the Wrecked Ship entrance treadmill. It locates the validated 56-block row, claims a room
 * object slot for a WreckedShipTreadmillObject that carries the direction and boss flag, then
 * paints the row with idle treadmill blocks that have air collision. That object later decides
 * whether the row becomes a running belt.
 */
using SuperMetroid.Core.Enemies.WreckedShip;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.WreckedShip;

internal sealed partial class WreckedShipTreadmillObjects : IStateGraphNode
{
    private readonly RoomObjectPlaceList _places;
    private readonly IRoomObjectDrawing _drawing;

    internal WreckedShipTreadmillObjects(
        RoomObjectPlaceList places,
        IRoomObjectDrawing drawing
    )
    {
        _places = places;
        _drawing = Ensure.NotNull(
            drawing,
            nameof(drawing)
        );
    }

    public bool TrySpawnWreckedShipEntranceTreadmill(
        RoomLevelData level,
        WreckedShipTreadmillDirection direction,
        bool areaBossDefeated
    )
    {
        Ensure.NotNull(level, nameof(level));

        // Throws InvalidDataException before any slot is claimed if the row would overrun the room
        // width.
        var row = WreckedShipTreadmillRow.In(level);
        var place = row.Origin;
        var objectPlace = _places.Spawn();
        // With no free object slot the method returns false before touching terrain, so the level
        // stays unchanged.
        if (objectPlace is null)
        {
            return false;
        }

        objectPlace.Block = place;
        objectPlace.Become(
            new WreckedShipTreadmillObject(
                row,
                direction,
                areaBossDefeated
            )
        );

        var block = new RoomTerrainBlock(
            _drawing.SetupBlock(RoomObjectSetupBlock.TreadmillIdle),
            RoomCollisionType.Air
        );

        // This is the same 56-block length that WreckedShipTreadmillRow.In checked against the
        // room width.
        for (var x = 0; x < 56; x++)
        {
            var position = place + new Offset16<RoomBlocks>(x, 0);
            level.SetTerrain(position, block);
        }

        return true;
    }
}

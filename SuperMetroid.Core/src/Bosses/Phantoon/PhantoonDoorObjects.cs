/*
 * Places a Phantoon door terrain change into the room by claiming a free object slot and pointing
 * it at the fixed door block.
 */
namespace SuperMetroid.Core.Bosses.Phantoon;

using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial class PhantoonDoorObjects
{
    private RoomObjectPlaceList places;

    public PhantoonDoorObjects(RoomObjectPlaceList places)
    {
        this.places = places;
    }

    public void Spawn(RoomLevelData level, PhantoonDoorChange change)
    {
        Ensure.NotNull(level, nameof(level));
        var terrainChange = PhantoonDoorChangeDefinitions.Changes[change];
        var block = level.GridBlock(PhantoonDoorChangeDefinitions.Block);
        // With no free slot this returns before touching any place or the level, so the block is
        // not deactivated.
        if (places.Spawn() is not { } place) return;
        place.Block = block;
        place.Become(new TerrainChangeObject(terrainChange));
        level.Deactivate(block);
    }
}

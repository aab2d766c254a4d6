/*
 * Writes room objects into level data. Terrain is passed straight to the object terrain layer,
 * while a door block is marked with door collision and no behaviour, then given a physical exit
 * built from its door definition.
 */
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraph]
internal static partial class RoomObjectLevelWrites
{
    public static void DrawTerrain(
        RoomLevelData level,
        Position16<RoomBlocks> block,
        RoomTerrainBlock terrain)
    {
        level.SetObjectTerrain(
            block,
            terrain);
    }

    public static void WriteDoorBlock(
        RoomLevelData level,
        Position16<RoomBlocks> block,
        DoorDefinition door)
    {
        level.SetObjectCollisionAndBehavior(
            block,
            RoomCollisionType.DoorBlock,
            RoomBlockBehavior.None);

        level.SetDoorExit(
            block,
            DoorBlockExit.Physical(door));
    }
}

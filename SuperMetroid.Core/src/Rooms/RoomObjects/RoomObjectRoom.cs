/*
 * Record bundling a room's level data, shared game state and area; the constructor passes level
 * and state through Ensure.NotNull before storing them, while area is stored unchecked.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

public sealed partial record RoomObjectRoom
{
    public RoomObjectRoom(RoomLevelData level, SharedGameState system, AreaId area)
    {
        Level = Ensure.NotNull(level);
        System = Ensure.NotNull(system);
        Area = area;
    }

    public RoomLevelData Level { get; }
    public SharedGameState System { get; }
    public AreaId Area { get; }
}

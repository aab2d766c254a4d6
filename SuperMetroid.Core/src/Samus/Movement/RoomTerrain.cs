/*
 * Samus terrain for one room, built on its level data, that also holds the room's objects.
 */
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Samus.Movement;

sealed partial class RoomTerrain(RoomLevelData level, ISamusRoomObjects roomObjects) : SamusTerrain(level)
{
    internal ISamusRoomObjects RoomObjects { get; } = Ensure.NotNull(roomObjects);

    /// <summary>
    /// Pairs the standing block with a reacting block pointing back to this terrain, which reaches
    /// RoomObjects.
    /// </summary>
    private protected override MetBlock Met(StandingBlock standing) => new(standing, new ReactingBlock(this, standing));
}

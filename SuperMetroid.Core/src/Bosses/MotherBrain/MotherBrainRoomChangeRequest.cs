/*
 * Base for pass events that ask to change the block at Block; each subtype supplies that change
 * through Change.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public abstract partial record MotherBrainRoomChangeRequest(
    Position16<RoomBlocks> Block)
    : EnemyPassEvent
{
    internal abstract TerrainChange Change { get; }
}

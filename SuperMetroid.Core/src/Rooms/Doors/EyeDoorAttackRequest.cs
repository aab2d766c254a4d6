using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Facing sets the direction of the shot from the eye door at RoomObjectBlock.
/// </summary>
public readonly partial record struct EyeDoorAttackRequest(
    EyeDoorOrientation Facing,
    Position16<RoomBlocks> RoomObjectBlock,
    LockedDoor Door
);

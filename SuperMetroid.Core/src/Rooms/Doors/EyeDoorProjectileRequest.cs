using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// One projectile to spawn, with its facing and room block.
/// </summary>
public readonly partial record struct EyeDoorProjectileRequest(
    EyeDoorProjectileDefinition Definition,
    EyeDoorOrientation Facing,
    Position16<RoomBlocks> RoomObjectBlock);

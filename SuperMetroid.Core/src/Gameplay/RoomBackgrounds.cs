using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Gameplay;

/// <summary>Resolved backgrounds and floor treatment for a room.</summary>
public sealed partial record RoomBackgrounds(
    RoomBackgroundLayer Foreground,
    ShownRoomBackground Background,
    RoomDoorBackground? DoorSource = null,
    ShownRoomWarning? Warning = null,
    AffineFloor? Floor = null) : IStateGraphNode;

using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The object that closes a door behind Samus once she has come through it.</summary>
internal static partial class DoorClosingObjects
{
    /// <summary>
    /// A blue cap facing the way Samus came through, the escape gate, or null for a door that
    /// leaves nothing behind her.
    /// </summary>
    internal static DoorClosingObjectDefinition? GetDefinition(DoorOrientation orientation) => orientation.Closing switch
    {
        DoorClosingBehavior.BlueDoorCloses => new DoorClosingObjectDefinition.BlueCap(orientation.Direction switch
        {
            DoorDirection.Right => ColoredDoorOrientation.Right,
            DoorDirection.Left => ColoredDoorOrientation.Left,
            DoorDirection.Down => ColoredDoorOrientation.Down,
            _ => ColoredDoorOrientation.Up,
        }),
        DoorClosingBehavior.EscapeGateCloses => DoorClosingObjectDefinition.EscapeGate,
        _ => null,
    };
}

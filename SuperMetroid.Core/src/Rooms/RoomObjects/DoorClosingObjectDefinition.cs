/*
 * Closed set of door-closing object kinds: a blue cap with a facing, or the single shared
 * escape-gate closing.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraph]
internal abstract partial record DoorClosingObjectDefinition
{
    /// <summary>
    /// Private, so only the nested records can derive from this type.
    /// </summary>
    private DoorClosingObjectDefinition()
    {
    }

    internal static DoorClosingObjectDefinition EscapeGate { get; } = new EscapeGateClosing();

    internal sealed partial record BlueCap(SuperMetroid.Core.Rooms.Doors.ColoredDoorOrientation Facing) : DoorClosingObjectDefinition;

    private sealed partial record EscapeGateClosing : DoorClosingObjectDefinition;
}

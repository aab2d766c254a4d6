namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The parts of an eye door that are drawn.</summary>
public enum EyeDoorDrawnPart
{
    Eye,
    WholeDoorClear,
    Door,
    Bottom,
}

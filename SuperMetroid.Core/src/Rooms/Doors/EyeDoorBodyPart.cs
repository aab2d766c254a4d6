namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>A part of an eye door's body below its eye.</summary>
public enum EyeDoorBodyPart
{
    Middle,
    Bottom,
}

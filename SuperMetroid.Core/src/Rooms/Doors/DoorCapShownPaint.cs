namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The paint a door cap is shown in: its own, or the blue or grey of a hit or a cleared opening.</summary>
public enum DoorCapShownPaint
{
    Own,
    Grey,
    Blue,
}

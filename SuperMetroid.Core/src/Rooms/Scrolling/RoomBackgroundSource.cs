namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>Where a room's background is drawn from.</summary>
public enum RoomBackgroundSource
{
    Level,
    Placed,
}

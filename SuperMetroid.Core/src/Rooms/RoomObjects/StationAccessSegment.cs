namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The animation segments of a station's access arm.</summary>
public enum StationAccessSegment
{
    Use,
}

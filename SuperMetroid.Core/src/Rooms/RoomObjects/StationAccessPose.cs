namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The pose of a station's access arm.</summary>
public enum StationAccessPose
{
    Retracted,
    Extended,
}

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>What a station's access arm signals as it moves.</summary>
public enum StationAccessCue
{
    Activates,
    Disengages,
}

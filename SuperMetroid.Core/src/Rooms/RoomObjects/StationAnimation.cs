namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The animations of map, energy, missile and save stations.</summary>
public enum StationAnimation
{
    SaveIdle,
    SaveFlash,
    MapIdle,
    MapAcquired,
    Energy,
    Missile,
}

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>What a refill station fills.</summary>
public enum StationRefill
{
    Energy,
    Missiles,
}

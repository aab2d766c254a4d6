namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The kinds of refill and map stations.</summary>
public enum StationKind
{
    Map,
    Energy,
    Missile,
}

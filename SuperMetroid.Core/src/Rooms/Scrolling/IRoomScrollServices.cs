namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>The room's scroll zones, as the services handed to enemies reach them.</summary>
public interface IRoomScrollServices
{
    IRoomScrollZoneAccess RoomScroll { get; }
}

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>Writes the scroll state of a room screen, as enemies change a room's scroll zones.</summary>
public interface IRoomScrollZoneAccess
{
    void Write(Position16<RoomScreens> screen, RoomScrollState state);
}

/*
 * Passes each screen and new scroll state defined for a room scroll change to the caller's writer,
 * in definition order.
 */
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class RoomObjectScrollChanges
{
    internal static void Apply(
        RoomScrollChange change,
        Action<Position16<RoomScreens>, RoomScrollState> write)
    {
        Ensure.NotNull(write);

        foreach (ScreenScrollChange screen in RoomObjectScrollChangeDefinitions.Changes[change])
        {
            write(screen.Screen, screen.State);
        }
    }
}

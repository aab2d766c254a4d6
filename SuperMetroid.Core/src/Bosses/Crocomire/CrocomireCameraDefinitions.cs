/*
 * Fixed camera values for the Crocomire rooms: a Samus X position in room pixels, and screen
 * coordinates for the bridge, the hidden wall, and the screen groups behind the wall and in the
 * arena.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

using SuperMetroid.Core.Spatial;

internal static partial class CrocomireCameraDefinitions
{
    internal const int BridgeVisibleSamusX = 0x520;

    internal static readonly Position16<RoomScreens> BridgeLeftScreen = new(4, 0);
    internal static readonly Position16<RoomScreens> BridgeScreen = new(5, 0);
    internal static readonly Position16<RoomScreens> HiddenWallScreen = new(3, 0);

    internal static readonly Position16<RoomScreens>[] BehindWallScreens = [
        new(0, 0),
        new(1, 0)
    ];

    /// <summary>
    /// All four arena screens lie on row 0 at X 0 to 3, and the two behind-wall screens are the
    /// first two of them.
    /// </summary>
    internal static readonly Position16<RoomScreens>[] ArenaScreens = [
        new(0, 0),
        new(1, 0),
        new(2, 0),
        new(3, 0)
    ];
}

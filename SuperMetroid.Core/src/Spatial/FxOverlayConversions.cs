/*
 * Reads a room camera position as the overlay's scroll, with X and Y unchanged.
 */
namespace SuperMetroid.Core.Spatial;

public static partial class FxOverlayConversions
{
    public static Position16<OverlayPixels> AsOverlayScroll(this Position16<RoomPixels> cameraPosition) =>
        new(cameraPosition.X, cameraPosition.Y);
}

/*
 * Reinterprets room-pixel positions and view offsets as floor-pixel offsets by copying X and Y
 * unchanged; only the space tag changes. Registration records a name only, because the class holds
 * no state.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Spatial;

public static partial class FloorConversions
{
    public static Offset16<FloorPixels> AsFloorOffset(this Position16<RoomPixels> point) => new(point.X, point.Y);
    public static Offset16<FloorPixels> AsFloorOffset(this Offset16<RoomPixels> foregroundView) => new(foregroundView.X, foregroundView.Y);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(FloorConversions))) return;
        __registry.Name(typeof(FloorConversions),new StateGraphName("SuperMetroid.Core.Spatial.FloorConversions"));
    }
}

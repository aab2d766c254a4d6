/*
 * On each tick, nudges the camera 3 pixels right while the shaft's top scroll screen is open and
 * the camera is above y 0x500 and left of x 0x380.
 */
namespace SuperMetroid.Core.World;

using SuperMetroid.Core.Areas.Brinstar;
using SuperMetroid.Core.Spatial;

[StateGraph]
internal sealed partial class DachoraShaftCameraMain : IRoomMain
{
    public RoomMainOutcome Run(RoomMainUpdate update)
    {
        DachoraShaftCameraMain.NudgeTowardShaft(Ensure.NotNull(update, nameof(update)).Room.Camera);
        return RoomMainOutcome.None;
    }

    private static void NudgeTowardShaft(SuperMetroid.Core.Samus.Movement.ScrollBoundaryCamera camera)
    {
        if (camera.Scrolls.ReadScreen(DachoraShaftCameraDefinitions.ShaftTopScreen)
            != SuperMetroid.Core.Rooms.Scrolling.RoomScrollState.Open)
        {
            return;
        }

        Position16<RoomPixels> position = camera.PixelPosition;
        // For example, a camera at (0x370, 0x400) is nudged, but once x reaches 0x380 or y reaches
        // 0x500 the nudging stops.
        if (position.Y >= 0x500 || position.X >= 0x380)
        {
            return;
        }

        camera.NudgeRight(3);
    }
}

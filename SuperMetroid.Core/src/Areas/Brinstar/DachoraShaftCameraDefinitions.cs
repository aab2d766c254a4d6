/*
 * Fixed camera numbers for the Dachora shaft: a Y coordinate, an X coordinate, a three-pixel step
 * and the shaft's top screen (4, 1).
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Brinstar;

internal static partial class DachoraShaftCameraDefinitions
{
    internal const int CameraAboveY = 1280;

    internal const int CameraLeftOfX = 896;

    internal const int StepPixels = 3;

    internal static readonly Position16<RoomScreens> ShaftTopScreen = new(4, 1);
}

/*
 * Fixed values for the attract demo: a final image hold and phase wait counted in frames or
 * updates, a low energy level, and one room screen position.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Runtime.Attract;

public static partial class AttractDemoDefinitions
{
    public const int FinalImageHoldFrames = 90;
    public const int LowHealthEnergy = 20;
    public const int KraidPhaseWaitUpdates = 60;

    public static readonly Position16<RoomScreens> ChargeBeamClosedScreen = new(3, 6);
}

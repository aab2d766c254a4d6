/*
 * Holds constants for a scripted intro sequence: a start position in room pixels, x thresholds,
 * hold and update counts, heights measured above Samus, and fixed-point speed limits and
 * acceleration.
 */
using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Frontend.Intro;

internal static partial class IntroBabyDiscoveryDefinitions
{
    internal static Position16<RoomPixels> SamusStart => new(376, 147);
    internal const int DemoRunStopX = 178;
    internal const int EggHatchX = 169;
    internal const int HatchedBabyHeightAboveSamus = 32;
    internal const int ArcTopHold = 128;
    internal const int CryingDanceUpdates = 128;
    internal const int DanceHeightAboveSamus = 8;
    /// <summary>
    /// These pixel fractions work out to 2.125, 2.5 and 0.125 pixels.
    /// </summary>
    internal static readonly SignedEightEight VerticalSpeedLimit = SignedEightEight.FromPixelFraction(17, 8);
    internal static readonly SignedEightEight HorizontalSpeedLimit = SignedEightEight.FromPixelFraction(5, 2);
    internal static readonly SignedEightEight BabyAcceleration = SignedEightEight.FromPixelFraction(1, 8);
}

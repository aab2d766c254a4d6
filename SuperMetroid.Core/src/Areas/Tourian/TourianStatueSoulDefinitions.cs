/*
 * Fixed motion values for the statue soul: a launch speed of minus four pixels and a rise
 * acceleration of half a pixel.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Tourian;

internal static partial class TourianStatueSoulDefinitions
{
    internal static readonly SignedEightEight LaunchSpeed =
        SignedEightEight.FromPixels(-4);

    internal static readonly SignedEightEight RiseAcceleration =
        SignedEightEight.FromPixelFraction(1, 2);
}

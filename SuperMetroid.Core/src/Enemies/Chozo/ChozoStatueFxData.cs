/*
 * Holds the constants for the Chozo statue's lowering effect.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

internal static partial class ChozoStatueFxData
{
    /// <summary>
    /// Built from the fraction 1/4 of a pixel.
    /// </summary>
    public static readonly SignedEightEight LoweringVelocity =
        SignedEightEight.FromPixelFraction(1, 4);

    public const int LoweringDelay = 32;
}

/*
 * Spike flight speeds: one value for straight throws and one for diagonal throws.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Cacatac;

internal static partial class CacatacProjectileDefinitions
{
    internal static readonly SignedEightEight CardinalSpeed = SignedEightEight.FromPixels(2);
    internal static readonly SignedEightEight DiagonalSpeed = SignedEightEight.FromPixelFraction(3, 2);
}

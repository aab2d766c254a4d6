using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Quicksand's surface clamp writes the leftover of the base x speed's fraction above
/// half a pixel as the new fraction, with a whole part of 0.
/// </summary>
internal static partial class QuicksandSurfaceSpeedLeftover
{
    private const int HalfPixelFraction = 1 << 15;

    /// <summary>
    /// The whole part is dropped. A fraction of 0xC000 leaves 0x4000, and any fraction below 0x8000
    /// stays unchanged.
    /// </summary>
    internal static UnsignedSixteenSixteen Leftover(UnsignedSixteenSixteen baseSpeed) =>
        new(0, baseSpeed.Fraction % HalfPixelFraction);
}

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The slowing Samus's screen shot's own routine gives her streaming leftward airborne.
/// </summary>
/// <remarks>A speed whose slowed whole part lands on 0 keeps its own whole part and takes only the slowed fraction.</remarks>
internal static partial class YardAirborneSlowing
{
    /// <summary>
    /// 1/16 pixel.
    /// </summary>
    private static readonly SignedSixteenSixteen Slowing = SignedSixteenSixteen.FromPixelFraction(1, 16);

    /// <summary>
    /// The speed the shot gives her.
    /// </summary>
    internal static SignedSixteenSixteen Slowed(SignedSixteenSixteen speed)
    {
        // Moves the speed 1/16 pixel toward 0 whatever its sign.
        var magnitude = speed.IsNegative ? speed + Slowing : speed - Slowing;
        // Example: 1 pixel slows to 15/16, whole part 0, so the result keeps whole 1 and becomes 1
        // 15/16.
        return magnitude.WholePixels == 0 ? speed.WithFraction(magnitude.Fraction) : magnitude;
    }
}

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The fall acceleration the Yard cheese's counting-down speed repeatedly restores.
/// </summary>
/// <remarks>A new speed whose whole part reaches 4 keeps the old whole part and takes only the new fraction.</remarks>
internal static partial class YardFallAcceleration
{
    /// <summary>
    /// The gravity Samus gives herself falling, 1/8 pixel each update.
    /// </summary>
    private static readonly SignedSixteenSixteen Gravity = SignedSixteenSixteen.FromPixelFraction(1, 8);

    /// <summary>
    /// The smallest fall speed's whole part at which the move keeps the old whole part.
    /// </summary>
    private const int HeldWholePixels = 4;

    /// <summary>
    /// The fall speed one update of falling gives: gravity, its whole part held at the limit.
    /// </summary>
    internal static SignedSixteenSixteen Accelerated(SignedSixteenSixteen speed)
    {
        // Gravity is always added to the fraction, and only the whole part is held at the limit.
        var added = speed + Gravity;
        // Example: 3 15/16 plus 1/8 reaches 4 1/16, so the result keeps whole 3 and becomes 3
        // 1/16.
        return CoordinateAxis.Difference(added.UnsignedWholePixels, HeldWholePixels) >= 0
            ? speed.WithFraction(added.Fraction)
            : added;
    }
}

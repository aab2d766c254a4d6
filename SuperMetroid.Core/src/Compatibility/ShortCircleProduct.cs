using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// How hard a short projectile turns, taken from inside the circle it moves on: one of 256 radii,
/// and the table's offsets reversed through their centre.
/// </summary>
public static partial class ShortCircleProduct
{
    internal const int RadiusSpan = 256;

    /// <summary>The zero based circle traced for a short projectile of the given radius.</summary>
    /// <param name="radius">One of the 256 radii, at least zero.</param>
    public static int RadiusInUse(int radius)
    {
        // Negative radii are refused, and a radius of 256 or more wraps onto the table, so 260
        // traces circle 4.
        return Ensure.AtLeastZero(radius, nameof(radius)) % RadiusSpan;
    }

    /// <summary>
    /// The offset the short table gives, reversed through its centre.
    /// </summary>
    public static SignedSixteenSixteen Reversed(SignedSixteenSixteen point)
    {
        // Both parts are negated, so the offset turns through the centre rather than across one
        // axis.
        return PartwiseReversal.BothPartsNegated(point);
    }
}

namespace SuperMetroid.Core.Spatial;

/// <summary>How the unit-bearing types express a power-of-two fraction as an exact whole number.</summary>
/// <remarks>The denominator must divide the finest units per whole, which is why the values are whole
/// numbers rather than approximations.</remarks>
internal static partial class PowerOfTwoFraction
{
    /// <summary>The whole number of finest units a power-of-two fraction amounts to.</summary>
    /// <exception cref="ArgumentOutOfRangeException">The fraction is not an exact whole number of units.</exception>
    internal static int InFinestUnits(int numerator, int denominator, int finestUnitsPerWhole)
    {
        // The denominator is validated to 1 through finestUnitsPerWhole before dividing, so zero
        // and negatives never reach the division.
        var unitsPerPart = finestUnitsPerWhole / Ensure.BetweenInclusive(1, finestUnitsPerWhole, denominator, nameof(denominator));

        // Integer division hides remainders, so the product is checked. With 256 units, a
        // denominator of 3 gives 85, and 85 × 3 = 255, so it is rejected.
        if (unitsPerPart * denominator != finestUnitsPerWhole)
        {
            throw new ArgumentOutOfRangeException(nameof(denominator), denominator, $"The denominator must be a power of two from 1 through {finestUnitsPerWhole}.");
        }

        // Checked, so a large numerator throws instead of wrapping. Numerator 3 over 4 with 256
        // units gives 3 × 64 = 192.
        return checked(numerator * unitsPerPart);
    }
}

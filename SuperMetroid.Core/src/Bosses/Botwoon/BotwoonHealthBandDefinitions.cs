using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>
/// Botwoon's health bands, from the highest threshold to the lowest.
/// </summary>
public static partial class BotwoonHealthBandDefinitions
{
    /// <summary>Below 375 health.</summary>
    internal static BotwoonHealthBand BelowEighth { get; } = new(375, "below-eighth", next: null);

    /// <summary>Below 750 health.</summary>
    public static BotwoonHealthBand BelowQuarter { get; } = new(750, "below-quarter", BelowEighth);

    /// <summary>Below 1125 health.</summary>
    public static BotwoonHealthBand BelowThreeEighths { get; } = new(1125, "below-three-eighths", BelowQuarter);

    /// <summary>Below 1500 health.</summary>
    public static BotwoonHealthBand BelowHalf { get; } = new(1500, "below-half", BelowThreeEighths);

    /// <summary>Below 1875 health.</summary>
    public static BotwoonHealthBand BelowFiveEighths { get; } = new(1875, "below-five-eighths", BelowHalf);

    /// <summary>Below 2250 health.</summary>
    public static BotwoonHealthBand BelowThreeQuarters { get; } = new(2250, "below-three-quarters", BelowFiveEighths);

    /// <summary>Below 2625 health.</summary>
    public static BotwoonHealthBand BelowSevenEighths { get; } = new(2625, "below-seven-eighths", BelowThreeQuarters);

    /// <summary>Below 3000 health.</summary>
    public static BotwoonHealthBand BelowFull { get; } = new(3000, "below-full", BelowSevenEighths);

    /// <summary>
    /// The bands in the order shown, from the highest threshold to the
    /// lowest.
    /// </summary>
    public static IReadOnlyList<BotwoonHealthBand> InOrderShown { get; } = [
        BelowFull,
        BelowSevenEighths,
        BelowThreeQuarters,
        BelowFiveEighths,
        BelowHalf,
        BelowThreeEighths,
        BelowQuarter,
        BelowEighth];
}

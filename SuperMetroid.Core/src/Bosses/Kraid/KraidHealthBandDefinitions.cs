namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Where Kraid's hit reactions start. The facts it names are owned by
/// <see cref="KraidHealthBand"/>; this holder keeps them as one ordered family.
/// </summary>
public static partial class KraidHealthBandDefinitions
{
    public static KraidHealthBand Unhurt { get; } = new(KraidHealthThresholdDefinitions.EighthCount, "unhurt");

    /// <summary>
    /// Each band is named for its upper bound and stores the eighth below it. BelowWhole covers
    /// health from seven eighths up to just under whole.
    /// </summary>
    public static KraidHealthBand BelowWhole { get; } = new(KraidHealthThresholdDefinitions.EighthCount - 1, "below-whole");

    public static KraidHealthBand BelowSevenEighths { get; } = new(6, "below-seven-eighths");

    public static KraidHealthBand BelowThreeQuarters { get; } = new(5, "below-three-quarters");

    public static KraidHealthBand BelowFiveEighths { get; } = new(4, "below-five-eighths");

    public static KraidHealthBand BelowHalf { get; } = new(3, "below-half");

    public static KraidHealthBand BelowThreeEighths { get; } = new(2, "below-three-eighths");

    /// <summary>
    /// Null rather than 0, which Eighths rejects, it catches everything under two eighths,
    /// including zero, and must stay last.
    /// </summary>
    public static KraidHealthBand BelowQuarter { get; } = new(null, "below-quarter");

    /// <summary>The bands checked highest-health first.</summary>
    public static IReadOnlyList<KraidHealthBand> HighestFirst { get; } =
    [
        Unhurt,
        BelowWhole,
        BelowSevenEighths,
        BelowThreeQuarters,
        BelowFiveEighths,
        BelowHalf,
        BelowThreeEighths,
        BelowQuarter,
    ];
}

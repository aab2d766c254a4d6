namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// One band of Phantoon's health table (<c>$A26245</c>), whose floors run 0, 313,
/// 625, 937, 1249, 1561, 1873, 2185; the band owns its own floor.
/// </summary>
public sealed partial class PhantoonHealthBand : IStateGraphNode
{
    /// <summary>Creates a health band as a shared immutable constant.</summary>
    internal PhantoonHealthBand(int minimumHealth, string key)
    {
        MinimumHealth = minimumHealth;
        Key = key;
    }

    /// <summary>Gets the lowest health that still lies in this band.</summary>
    public int MinimumHealth { get; }

    /// <summary>Gets the band's key.</summary>
    public string Key { get; }

    /// <summary>Returns the highest recorded band the boss's health still meets.</summary>
    internal static PhantoonHealthBand Of(int health) =>
        PhantoonHealthBandDefinitions.HighestFirst.First(band => health >= band.MinimumHealth);

    /// <inheritdoc />
    public override string ToString() => Key;
}

/// <summary>The exact Phantoon health-band table in recorded descending order.</summary>
public static partial class PhantoonHealthBandDefinitions
{
    // Each rising band starts one step (312) above the last, counted from health 1;
    // Below-Eighth reaches down to zero health.
    private const int BandWidth = 312;
    /// <summary>
    /// Floors count up from 1, not 0, so each floor sits one above a multiple of 312. The bottom
    /// band is given 0 directly so that health 0 still finds a band.
    /// </summary>
    private const int LastHealth = 1;

    /// <summary>
    /// For example, LeastHealthOf(7) = 1 + 7 × 312 = 2185 and LeastHealthOf(1) = 313. Of runs First
    /// over HighestFirst, so health below 0 matches no floor and First throws.
    /// </summary>
    private static int LeastHealthOf(int bandsUp) => LastHealth + bandsUp * BandWidth;

    /// <summary>Health 2185 and above.</summary>
    public static PhantoonHealthBand Unhurt { get; } = new(LeastHealthOf(7), "unhurt");

    /// <summary>Health 1873 through 2184.</summary>
    public static PhantoonHealthBand BelowSevenEighths { get; } = new(LeastHealthOf(6), "below-seven-eighths");

    /// <summary>Health 1561 through 1872.</summary>
    public static PhantoonHealthBand BelowThreeQuarters { get; } = new(LeastHealthOf(5), "below-three-quarters");

    /// <summary>Health 1249 through 1560.</summary>
    public static PhantoonHealthBand BelowFiveEighths { get; } = new(LeastHealthOf(4), "below-five-eighths");

    /// <summary>Health 937 through 1248.</summary>
    public static PhantoonHealthBand BelowHalf { get; } = new(LeastHealthOf(3), "below-half");

    /// <summary>Health 625 through 936.</summary>
    public static PhantoonHealthBand BelowThreeEighths { get; } = new(LeastHealthOf(2), "below-three-eighths");

    /// <summary>Health 313 through 624.</summary>
    public static PhantoonHealthBand BelowQuarter { get; } = new(LeastHealthOf(1), "below-quarter");

    /// <summary>Health 0 through 312.</summary>
    public static PhantoonHealthBand BelowEighth { get; } = new(0, "below-eighth");

    /// <summary>The bands from the highest floor to the lowest.</summary>
    public static IReadOnlyList<PhantoonHealthBand> HighestFirst { get; } =
    [
        Unhurt,
        BelowSevenEighths,
        BelowThreeQuarters,
        BelowFiveEighths,
        BelowHalf,
        BelowThreeEighths,
        BelowQuarter,
        BelowEighth
    ];
}

namespace SuperMetroid.Core.Bosses.Ridley;

using System.Linq;

/// <summary>One row of Ceres Ridley's section-based health table: once he has lost
/// at least <see cref="MinimumHits"/> hits, he shows the matching
/// <see cref="HealthShade"/>.</summary>
[StateGraph]
public sealed partial class CeresRidleyHealthBand
{
    internal CeresRidleyHealthBand(int minimumHits, RidleyHealthShade healthShade)
    {
        MinimumHits = minimumHits;
        HealthShade = healthShade;
    }

    public int MinimumHits { get; }

    public RidleyHealthShade HealthShade { get; }

    /// <summary>The shade showing after <paramref name="hits"/> hits: the row with
    /// the highest <see cref="MinimumHits"/> that fits, through
    /// <see cref="CeresRidleyHealthBandDefinitions.HighestFirst"/>.</summary>
    internal static CeresRidleyHealthBand Of(int hits) =>
        CeresRidleyHealthBandDefinitions.HighestFirst.First(band => hits >= band.MinimumHits);
}

/// <summary>Ceres Ridley's health table bands, ordered from the most hits down through
/// <see cref="HighestFirst"/>: the 70 hits nearly-dead row first, then the 50 hits
/// wounded row, and the <see cref="Unhurt"/> row (0 hits, no shade) last.</summary>
[StateGraphCatalog]
internal static partial class CeresRidleyHealthBandDefinitions
{
    /// <summary>
    /// This row's HealthShade is null, so code reading HealthShade must allow for no shade.
    /// </summary>
    internal static CeresRidleyHealthBand Unhurt { get; } = new(
        0,
        null!);

    internal static CeresRidleyHealthBand Wounded { get; } = new(
        50,
        RidleyHealthShadeDefinitions.Wounded);

    internal static CeresRidleyHealthBand NearlyDead { get; } = new(
        70,
        RidleyHealthShadeDefinitions.NearlyDead);

    /// <summary>
    /// Of takes the first row whose MinimumHits fits, so rows must stay in descending order: 60
    /// hits skips NearlyDead (70) and lands on Wounded. Unhurt at 0 last catches every non-negative
    /// count, while a negative count matches nothing and First throws. This list must stay below
    /// the rows, since static initializers run in textual order.
    /// </summary>
    internal static System.Collections.Generic.IReadOnlyList<CeresRidleyHealthBand>
        HighestFirst { get; } =
        [
            NearlyDead,
            Wounded,
            Unhurt,
        ];
}

using System.Collections.Immutable;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// where one stretch of scanlines scrolls from. <paramref name="FirstLine"/> is a scanline on the
/// screen.
/// </summary>
public readonly partial record struct ScrollBand(int FirstLine, int Scroll)
{
    public int Scroll { get; init; } = Scroll;

    public int FirstLine { get; init; } = Ensure.BetweenInclusive(0, 224, FirstLine);
}

/// <summary>
/// Different stretches of the screen scroll by different amounts, with the flat amount as the base.
/// </summary>
/// <param name="BaseScroll">the scroll outside every band</param>
public sealed partial record ScrollBands(int BaseScroll, ImmutableArray<ScrollBand> Bands) : LineScroll
{
    /// <summary>
    /// The init setter checks again, so a with expression cannot bring in bands out of order.
    /// </summary>
    public ImmutableArray<ScrollBand> Bands { get; init => field = RequireDescending(value); } = RequireDescending(Bands);

    public static ScrollBands Uniform(int scroll) => new(scroll, []);

    private static ImmutableArray<ScrollBand> RequireDescending(ImmutableArray<ScrollBand> bands)
    {
        // A default array counts as no bands, so only the base scroll applies.
        if (bands.IsDefault)
        {
            return [];
        }

        for (var index = 1; index < bands.Length; index++)
        {
            // Start lines must rise strictly from one band to the next, so two bands beginning on
            // the same scanline are rejected.
            if (bands[index].FirstLine <= bands[index - 1].FirstLine)
            {
                throw new ArgumentException("Each band begins below the one before it.", nameof(bands));
            }
        }

        return bands;
    }
}

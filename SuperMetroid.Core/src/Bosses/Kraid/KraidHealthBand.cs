namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// One named health band: the fewest eighths of the initial health that still
/// count inside it. A null threshold matches any health.
/// </summary>
public sealed partial class KraidHealthBand
{
    internal KraidHealthBand(int? minimumEighths, string key)
    {
        MinimumEighths = minimumEighths;
        Key = key;
    }

    public int? MinimumEighths { get; }

    public string Key { get; }

    /// <summary>
    /// Names the band this health reading falls in.
    /// </summary>
    internal static KraidHealthBand Of(int health, int initialHealth)
    {
        // The first band whose floor the health reaches wins. The null-threshold last band always
        // matches, so First never throws. At 1000 initial health, 999 is below-whole.
        return KraidHealthBandDefinitions.HighestFirst
            .First(band => band.MinimumEighths is { } eighths
                ? health >= KraidHealthThresholds.Eighths(initialHealth, eighths)
                : true);
    }

    public override string ToString()
    {
        return Key;
    }
}

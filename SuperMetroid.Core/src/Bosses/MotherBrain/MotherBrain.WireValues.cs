/*
 * Sorts a Mother Brain health value into one of four named bands, each defined by a minimum
 * health. Of scans the bands from highest minimum down and returns the first one the value
 * reaches.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public sealed partial class MotherBrainHealthBand
{
    internal MotherBrainHealthBand(int minimumHealth, string key)
    {
        MinimumHealth = minimumHealth;
        Key = key;
    }

    public int MinimumHealth { get; }

    public string Key { get; }

    /// <summary>
    /// For example, 6000 is below Unhurt (9000) but reaches Wounded (5400), so Of returns Wounded.
    /// Negative health matches no band, and First then throws.
    /// </summary>
    public static MotherBrainHealthBand Of(int health) =>
        MotherBrainHealthBandDefinitions.HighestFirst.First(band => health >= band.MinimumHealth);

    public override string ToString() => Key;
}

public static partial class MotherBrainHealthBandDefinitions
{
    public static MotherBrainHealthBand Unhurt { get; } = new(9000, "unhurt");
    public static MotherBrainHealthBand Wounded { get; } = new(5400, "wounded");
    public static MotherBrainHealthBand BadlyWounded { get; } = new(1800, "badly-wounded");
    public static MotherBrainHealthBand NearlyDead { get; } = new(0, "nearly-dead");

    /// <summary>
    /// This order matters: with the highest minimum first, Of returns the tightest band that still
    /// matches.
    /// </summary>
    public static IReadOnlyList<MotherBrainHealthBand> HighestFirst { get; } =
        new[] { Unhurt, Wounded, BadlyWounded, NearlyDead }.ToImmutableArray();
}

/*
 * Picks Ridley's behaviour settings for a given health value. Each band holds hover and grab
 * divisors, a weighted pogo launch choice and a health shade. Of scans the wounded bands lowest
 * threshold first and falls back to the unhurt band when none match.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

public sealed partial class NorfairRidleyHealthBand
{
    internal NorfairRidleyHealthBand(
        int hoverDivisor,
        int grabDivisor,
        IReadOnlyList<RidleyPogoDefinition> pogoLaunches,
        RidleyHealthShade healthShade)
    {
        HoverDivisor = hoverDivisor;
        GrabDivisor = grabDivisor;
        // The spread copies the pogo list into a new collection, so later changes to the caller's
        // list do not reach the weighted choice.
        PogoLaunch = WeightedRandomChoice<RidleyPogoDefinition>.InTurn(
            RidleyRandomDefinitions.PogoChoice,
            [.. pogoLaunches]);
        HealthShade = healthShade;
    }

    public int HoverDivisor { get; }

    public int GrabDivisor { get; }

    public WeightedRandomChoice<RidleyPogoDefinition> PogoLaunch { get; }

    public RidleyHealthShade HealthShade { get; }

    internal static NorfairRidleyHealthBand Of(int health)
    {
        foreach (NorfairRidleyWoundBand wound in NorfairRidleyHealthBandDefinitions.WoundedLowestFirst)
        {
            (int minimumHealth, NorfairRidleyHealthBand band) = wound;
            // The comparison is strict and the lowest threshold is checked first, so the tightest
            // band wins: with thresholds of, say, 300 and 600, health 250 picks the 300 band and
            // health 300 picks the 600 band.
            if (health < minimumHealth)
            {
                return band;
            }
        }

        return NorfairRidleyHealthBandDefinitions.Unhurt;
    }
}

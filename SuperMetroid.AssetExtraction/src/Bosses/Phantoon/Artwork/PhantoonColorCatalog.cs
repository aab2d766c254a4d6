/*
 * Wraps Phantoon's stored fight colours, checks them on construction and hands them out by index.
 * The constructor takes raw colour arrays for each health band, for the fade-out and for each
 * Wrecked Ship powered part. It rejects any set whose keys differ from the expected ones, then
 * wraps every array in InstalledColourRows with a count of sixteen and a label. The three Resolve
 * methods then pick a set of rows by key and return one colour from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork;

/// <summary>Phantoon's fight colours exactly as its palette data stores them.</summary>
public sealed partial class PhantoonColorCatalog
{
    private readonly Dictionary<PhantoonHealthBand, InstalledColourRows> health;
    private readonly InstalledColourRows fadeOut;
    private readonly Dictionary<WreckedShipPoweredPart, InstalledColourRows> powerOn;

    /// <summary>The format's own reader, which validates the counts once.</summary>
    internal PhantoonColorCatalog(
        IReadOnlyDictionary<PhantoonHealthBand, RgbColor[]> health,
        RgbColor[] fadeOut,
        IReadOnlyDictionary<WreckedShipPoweredPart, RgbColor[]> powerOn)
    {
        // The count must match, and each expected band must be found below. Together these mean
        // the input names exactly the expected bands, because any extra key would raise the count.
        if (health.Count != PhantoonHealthBandDefinitions.HighestFirst.Count)
        {
            throw new InvalidDataException("The health palettes must name exactly Phantoon's health bands.");
        }
        this.health = PhantoonHealthBandDefinitions.HighestFirst.ToDictionary(
            band => band,
            band =>
            {
                if (!health.TryGetValue(band, out RgbColor[] colours))
                {
                    throw new InvalidDataException($"The health palettes have no colours for {band}.");
                }
                return new InstalledColourRows(
                    colours, PhantoonColorFormat.HealthBandColorCount,
                    $"Phantoon {band} health palette");
            });
        this.fadeOut = new InstalledColourRows(
            fadeOut, PhantoonColorFormat.FadeOutCount, "Phantoon fade-out");

        if (powerOn.Count != PhantoonColorFormat.PoweredPartKeys.Count)
        {
            throw new InvalidDataException("The power-on targets must name exactly the parts the power-on fades.");
        }
        this.powerOn = new Dictionary<WreckedShipPoweredPart, InstalledColourRows>();
        // Walks the format's seven keys rather than the input, so a part missing from the input
        // throws here. The count check above already rules out extra parts.
        foreach (WreckedShipPoweredPart part in PhantoonColorFormat.PoweredPartKeys.Keys)
        {
            this.powerOn.Add(part, !powerOn.TryGetValue(part, out RgbColor[] colours)
                ? throw new InvalidDataException($"The power-on targets have no colours for {part}.")
                : new InstalledColourRows(
                    colours, PhantoonColorFormat.PoweredPartColourCount,
                    $"Phantoon power-on {part}"));
        }
    }

    /// <summary>A colour of one health band's palette; <c>color</c> is 0 to 15.</summary>
    public RgbColor ResolveHealth(PhantoonHealthBand band, int color)
    {
        return health[Ensure.NotNull(band, nameof(band))].Colour(color);
    }

    /// <summary>A colour of the fade-out; <c>color</c> is 0 to 15.</summary>
    public RgbColor ResolveFadeOut(int color)
    {
        return fadeOut.Colour(color);
    }

    /// <summary>A colour of the Wrecked Ship's power-on for one part; <c>color</c> is 0 to 15.</summary>
    public RgbColor ResolvePowerOn(WreckedShipPoweredPart part, int color)
    {
        // A part that is not among the seven keyed ones is reported as an argument error naming
        // the part, not as a failed dictionary lookup.
        return !powerOn.TryGetValue(part, out InstalledColourRows rows)
            ? throw new ArgumentOutOfRangeException(
                nameof(part), part, "The Wrecked Ship's power-on does not fade this part.")
            : rows.Colour(color);
    }
}

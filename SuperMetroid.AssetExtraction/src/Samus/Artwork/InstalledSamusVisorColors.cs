/*
 * Holds six visor colours, copied at construction, and returns them by shade. Indices 0–2 hold the
 * X-ray widening shades and 3–5 the cycle shades; each accessor accepts shades 0–2 only.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Samus.Artwork;

/// <summary>Installed visor colours: X-ray widening shades followed by cycle shades.</summary>
public sealed partial class InstalledSamusVisorColors
{
    internal readonly RgbColor[] colors;

    internal InstalledSamusVisorColors(RgbColor[] colors)
    {
        if (colors.Length != 6)
            throw new InvalidDataException($"Samus visor colors require {6} colors.");
        this.colors = (RgbColor[])colors.Clone();
    }

    public RgbColor XrayWidening(int shade)
    {
        // The unsigned cast turns negative shades into huge values, so one comparison rejects both
        // -1 and 3.
        if ((uint)shade >= 3)
            throw new ArgumentOutOfRangeException(nameof(shade));
        return colors[shade];
    }

    public RgbColor Cycle(int shade)
    {
        if ((uint)shade >= 3)
            throw new ArgumentOutOfRangeException(nameof(shade));
        // Shade 1 reads colors[4], the second cycle colour.
        return colors[3 + shade];
    }
}

/*
 * Holds full-body cycle palettes keyed by shade and returns single colours from them. Each palette
 * is checked to have 16 colours, then the dictionary is copied into private storage. Resolve finds
 * the palette through Palette, which throws for shades that were not supplied, and then
 * bounds-checks the colour index against that palette.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus.Artwork;

/// <summary>Installed full-body cycle colour sets.</summary>
public sealed partial class SamusFullBodyCycleColours
{
    private readonly Dictionary<SamusFullBodyCycleShade, ImmutableArray<RgbColor>> palettes;

    internal SamusFullBodyCycleColours(
        IReadOnlyDictionary<SamusFullBodyCycleShade, ImmutableArray<RgbColor>> palettes)
    {
        Ensure.NotNull(palettes, nameof(palettes));
        foreach (var colours in palettes.Values)
            Ensure.LengthEqual(colours.AsSpan(), SamusColourSets.ColoursPerSet);
        // Copying the dictionary means later additions or removals by the caller are not seen
        // here.
        this.palettes = new Dictionary<SamusFullBodyCycleShade, ImmutableArray<RgbColor>>(palettes);
    }

    public IEnumerable<SamusFullBodyCycleShade> Palettes => palettes.Keys;

    public RgbColor Resolve(SamusFullBodyCycleShade palette, int colorIndex)
    {
        var colours = Palette(palette);
        // With 16 colours, index 15 passes, while 16 throws, and so does -1, which the unsigned
        // cast makes huge.
        if ((uint)colorIndex >= (uint)colours.Length)
            throw new ArgumentOutOfRangeException(nameof(colorIndex));
        return colours[colorIndex];
    }

    private ImmutableArray<RgbColor> Palette(SamusFullBodyCycleShade palette)
    {
        if (!palettes.TryGetValue(palette, out var colours))
            throw new ArgumentOutOfRangeException(nameof(palette), $"Uncatalogued full-body palette {palette}.");
        return colours;
    }
}

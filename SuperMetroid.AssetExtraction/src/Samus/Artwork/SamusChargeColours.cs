/*
 * Stores charge palettes of 16 colours keyed by shade, along with a full-beam frame set, and
 * resolves single colours from either. The constructor checks every palette's length before
 * copying. Resolve throws for shades that were not supplied and for out-of-range indices.
 * ResolveHyperStep forwards to the full-beam colours.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus.Artwork;

/// <summary>Installed charge and full-beam colour sets.</summary>
public sealed partial class SamusChargeColours
{
    private readonly Dictionary<SamusChargeShade, ImmutableArray<RgbColor>> palettes;
    private readonly SamusHyperBeamColours hyperShot;

    internal SamusChargeColours(
        IReadOnlyDictionary<SamusChargeShade, ImmutableArray<RgbColor>> palettes,
        SamusHyperBeamColours hyperShot)
    {
        Ensure.NotNull(palettes, nameof(palettes));
        foreach (var colours in palettes.Values)
            Ensure.LengthEqual(colours.AsSpan(), SamusColourSets.ColoursPerSet);
        // Copying into a new dictionary means later additions or removals by the caller are not
        // seen here.
        this.palettes = new Dictionary<SamusChargeShade, ImmutableArray<RgbColor>>(palettes);
        this.hyperShot = Ensure.NotNull(hyperShot, nameof(hyperShot));
    }

    /// <summary>
    /// Lists only the shades supplied at construction; any other shade makes Resolve throw.
    /// </summary>
    public IEnumerable<SamusChargeShade> Palettes => palettes.Keys;

    internal RgbColor Resolve(SamusChargeShade palette, int color)
    {
        if (!palettes.TryGetValue(palette, out var colours))
            throw new ArgumentOutOfRangeException(nameof(palette), $"Uncatalogued charge palette {palette}.");
        if ((uint)color >= (uint)colours.Length)
            throw new ArgumentOutOfRangeException(nameof(color));
        return colours[color];
    }

    /// <summary>
    /// The step is a frame index, so the full-beam colours limit it to 0–9.
    /// </summary>
    internal RgbColor ResolveHyperStep(int step, int color)
        => hyperShot.Resolve(step, color);
}

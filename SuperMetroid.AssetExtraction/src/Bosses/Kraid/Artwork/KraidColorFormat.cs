/*
 * Checks and stores the installed Kraid palette colours, then looks them up by palette source and
 * index. The constructor requires every palette source to have its exact colour count and keeps a
 * copy of each palette. Resolve and Eyes forward to KraidColors, which reads those copies and
 * gathers the three eye colours for each health shade.
 */
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.Kraid.Artwork;
using SuperMetroid.Core.Assets;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork;

public sealed partial class KraidColorCatalog
{
    internal readonly IReadOnlyDictionary<KraidPaletteSource, IReadOnlyList<RgbColor>> sources;

    internal KraidColorCatalog(IReadOnlyDictionary<KraidPaletteSource, RgbColor[]> sources)
    {
        var catalog = new Dictionary<KraidPaletteSource, IReadOnlyList<RgbColor>>();
        // Every defined source must be present with exactly ColorCount colours; keys outside the
        // enum are never looked at.
        foreach (KraidPaletteSource source in Enum.GetValues<KraidPaletteSource>())
        {
            var count = KraidPalettes.ColorCount(source);
            if (!sources.TryGetValue(source, out var colors) || colors.Length != count)
                throw new InvalidDataException($"Kraid {source} requires {count} installed colors.");

            // Cloning keeps the stored palettes apart from the caller's arrays, so later writes to
            // those arrays do not change the catalog.
            catalog.Add(source, (RgbColor[])colors.Clone());
        }

        this.sources = catalog;
    }

    public RgbColor Resolve(KraidPaletteSource source, int index) =>
        KraidColors.Resolve(this, source, index);

    internal KraidEyeColours Eyes() => KraidColors.Eyes(this);
}

public static partial class KraidColorFormat
{
    public const string FileName = "kraid-colors.json";
    public const int Version = 1;
}

internal static partial class KraidColors
{
    internal static RgbColor Resolve(KraidColorCatalog colors, KraidPaletteSource source, int index)
    {
        if (!colors.sources.TryGetValue(source, out var paletteColors))
            throw new ArgumentOutOfRangeException(nameof(source));
        // Casting to uint turns a negative index into a huge value, so this one check rejects both
        // negative indexes and indexes past the end.
        if ((uint)index >= paletteColors.Count)
            throw new ArgumentOutOfRangeException(nameof(index));

        return paletteColors[index];
    }

    internal static KraidEyeColours Eyes(KraidColorCatalog colors)
    {
        // A repeated shade in HealthSequence makes ToDictionary throw, and a band whose shade is
        // missing here makes the lookups below throw.
        var byShade = KraidPalettes.HealthSequence.ToDictionary(
            static band => band.Shade,
            band => EyeSet(colors, band));
        return new KraidEyeColours(
            byShade[KraidShades.HurtFlash],
            KraidHealthBandDefinitions.HighestFirst.ToDictionary(
                static band => band,
                band => (IReadOnlyList<RgbColor>)byShade[KraidShades.Health(band)]));
    }

    /// <summary>
    /// Takes three Health colours starting one past the band's first colour: group 2 gives 32 + 1 =
    /// 33, so colours 33, 34 and 35.
    /// </summary>
    private static RgbColor[] EyeSet(KraidColorCatalog colors, KraidHealthSequenceBand band) =>
        Enumerable.Range(band.FirstColour + KraidPalettes.FirstEyeColour, 3)
            .Select(colour => Resolve(colors, KraidPaletteSource.Health, colour))
            .ToArray();
}

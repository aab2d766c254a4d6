/*
 * Turns the cycle color JSON back into installed colors, and writes documents as JSON. Read
 * deserializes the document and rejects any version other than
 * SamusFullBodyCycleColorFormat.Version. It then calls AddFamily once per family, which validates
 * that family's per-suit tables and copies every shade into one dictionary keyed by family, suit
 * and shade index. Write serializes with the same ArtworkJson options but validates nothing, so
 * only Read enforces these rules.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using CoreAssets = SuperMetroid.Core.Assets;
using CoreSamus = SuperMetroid.Core.Samus;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Represents the managed all-suit full-body cycling color JSON file.</summary>
public static partial class SamusFullBodyCycleColorFile
{
    /// <summary>Reads complete suit- and family-addressed cycle tables.</summary>
    public static InstalledSamusFullBodyCycleColors Read(Stream json)
    {
        Ensure.NotNull(json);
        SamusFullBodyCycleColorDocument document = JsonAssetDocument.Read<SamusFullBodyCycleColorDocument>(
            json,
            ArtworkJson.Options,
            "Samus full-body cycle color");
        // A version mismatch is rejected before any table is inspected.
        if (document.Version != SamusFullBodyCycleColorFormat.Version)
        {
            throw new InvalidDataException("Samus full-body cycle colors require the supported version.");
        }

        Dictionary<SamusFullBodyCycleShade, CoreAssets.RgbColor[]> colors = new();
        AddFamily(colors, SamusFullBodyCycleFamily.SpeedBooster, document.SpeedBooster);
        AddFamily(colors, SamusFullBodyCycleFamily.ScrewAttack, document.ScrewAttack);
        AddFamily(colors, SamusFullBodyCycleFamily.StoredShine, document.StoredShine);
        AddFamily(colors, SamusFullBodyCycleFamily.ActiveShinespark, document.ActiveShinespark);
        return new(colors);
    }

    /// <summary>Serializes the managed all-suit cycling table.</summary>
    public static byte[] Write(SamusFullBodyCycleColorDocument document)
    {
        // Uses the type info that AssetExtractionJson.Info builds for the document from the
        // ArtworkJson.Options that Read also uses.
        return JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<SamusFullBodyCycleColorDocument>(ArtworkJson.Options));
    }

    private static void AddFamily(
        Dictionary<SamusFullBodyCycleShade, CoreAssets.RgbColor[]> destination,
        SamusFullBodyCycleFamily family,
        Dictionary<string, PaletteRgb5[][]> source)
    {
        // A null family, or one whose entry count differs from the suit order's length, is
        // rejected before any suit is looked up.
        if (source is null || source.Count != SamusSuitListLayout.Order.Length)
        {
            throw new InvalidDataException($"{family} requires three suit palettes, each keyed by its suit.");
        }
        foreach (CoreSamus.Colours.SamusSuit suit in SamusSuitListLayout.Order)
        {
            // Each suit is looked up by its installed key string. A missing key becomes null and
            // fails the shade check below.
            PaletteRgb5[][]? groups = source.TryGetValue(
                CoreSamus.Colours.SamusSuitKeys.Installed.Of(suit),
                out PaletteRgb5[][]? value) ? value : null;
            if (groups is null || groups.Length != SamusFullBodyCycleColorFormat.ShadesPerSuit)
            {
                throw new InvalidDataException($"{family} suit {suit} requires four shades.");
            }
            for (int group = 0; group < groups.Length; group++)
            {
                PaletteRgb5[]? row = groups[group];
                if (row is null || row.Length != SamusFullBodyCycleColorFormat.ColorsPerPalette)
                {
                    throw new InvalidDataException($"{family} suit {suit}, shade {group} requires sixteen colors.");
                }
                CoreAssets.RgbColor[] shade = new CoreAssets.RgbColor[row.Length];
                for (int index = 0; index < row.Length; index++)
                {
                    PaletteRgb5 color = row[index];
                    // The uint cast turns negative channels into large values, so -1 becomes
                    // 4294967295 and fails the same > 31 test as 32. A null entry is also rejected
                    // here.
                    if (color is null || (uint)color.Red > 31 || (uint)color.Green > 31 || (uint)color.Blue > 31)
                    {
                        throw new InvalidDataException($"{family} suit {suit}, shade {group}, color {index} requires RGB5 channels 0..31.");
                    }
                    shade[index] = color.ToRgbColor();
                }
                // If an equal family, suit and shade key is already present, the read fails
                // instead of overwriting the existing shade.
                if (!destination.TryAdd(new(family, suit, group), shade))
                {
                    throw new InvalidDataException($"Duplicate full-body palette {family} suit {suit}, shade {group}.");
                }
            }
        }
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusFullBodyCycleColorFile)))
        {
            return;
        }

        __registry.Name(typeof(SamusFullBodyCycleColorFile), new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorFile"));
    }
}

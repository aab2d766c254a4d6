/*
 * Turns a JSON palette document into a validated 256-colour CeresFlightPalette, and writes a
 * document back to a stream. Read deserializes the document, checks the version and entry count,
 * and rejects null entries or channels outside 0..31. It converts each entry to RgbColor and
 * passes the array to the palette constructor. Write serializes the given document as it is,
 * without these checks.
 */
using System.Text.Json;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

/// <summary>Reads and writes bundled Ceres flight palettes.</summary>
public static partial class CeresFlightPaletteFile
{
    /// <summary>Reads a bundled Ceres flight palette stream.</summary>
    public static CeresFlightPalette Read(Stream json)
    {
        CeresFlightPaletteDocument doc = JsonAssetDocument.Read<CeresFlightPaletteDocument>(
            json, ArtworkJson.Options, "Ceres flight palette");
        // A null Colors array fails the property pattern just as a wrong length does, so the loop
        // never sees null.
        if (doc.Version is not 1 || doc.Colors is not { Length: CeresFlightPalette.ColourCount })
            throw new InvalidDataException($"Ceres flight palette requires {CeresFlightPalette.ColourCount} RGB5 colors.");
        RgbColor[] colours = new RgbColor[CeresFlightPalette.ColourCount];
        for (int i = 0; i < doc.Colors.Length; i++)
        {
            PaletteRgb5 colour = doc.Colors[i];
            // Casting to uint wraps negatives to huge values, so a single test rejects both ends;
            // for example, -1 becomes 4294967295, which is above 31.
            if (colour is null || (uint)colour.Red > 31 || (uint)colour.Green > 31 || (uint)colour.Blue > 31)
                throw new InvalidDataException($"Ceres flight palette color {i} requires red, green and blue in 0..31.");
            // Order is kept, so document entry i becomes palette index i, with owner tints at
            // 0..127 and sprite colours after them.
            colours[i] = colour.ToRgbColor();
        }
        return new(colours);
    }

    /// <summary>Writes a Ceres flight palette stream.</summary>
    public static void Write(Stream json, CeresFlightPaletteDocument document)
    {
        Ensure.NotNull(json);
        json.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<CeresFlightPaletteDocument>(ArtworkJson.Options)));
    }
}

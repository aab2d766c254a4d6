/*
 * Reads and writes the Draygon colour JSON document. Read parses it with the shared artwork
 * options, accepts only version 2, and compiles each palette row into a fixed-length colour array
 * for a DraygonColorCatalog. Write serializes a document with the same options.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Draygon;
using System.IO;
using System.Text.Json;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>The accepted Draygon colour document.</summary>
public static partial class DraygonColorFile
{
    /// <summary>Reads exact colours for all four reviewed Draygon palette rows.</summary>
    public static DraygonColorCatalog Read(Stream json)
    {
        Ensure.NotNull(json);
        var document = JsonAssetDocument.Read<DraygonColorDocument>(
            json, ArtworkJson.Options, "Draygon color");
        // Any other version number is rejected before any row is compiled.
        if (document.Version != 2)
            throw new InvalidDataException("Draygon colors require the supported version.");
        // The intro row is compiled with 25 colours and the background, sprite and white-flash
        // rows with 16 each. The health bands are matched to
        // DraygonHealthBandDefinitions.HighestFirst through each band's Key.
        return new DraygonColorCatalog(
            Compile(document.Intro, 25, "intro"),
            Compile(document.Background, 16, "background"),
            Compile(document.Sprite, 16, "sprite"),
            Compile(document.WhiteFlash, 16, "white flash"),
            Rgb5Rows.CompileKeyed(
                document.HealthBands,
                DraygonHealthBandDefinitions.HighestFirst,
                static (DraygonHealthBand band) => band.Key,
                4,
                "Draygon health band"));
    }

    /// <summary>Writes a document using the reviewed formatting.</summary>
    public static byte[] Write(DraygonColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<DraygonColorDocument>(ArtworkJson.Options));

    /// <summary>
    /// Adds the "Draygon " prefix to the row name before handing it to Rgb5Rows.Compile.
    /// </summary>
    private static RgbColor[] Compile(PaletteRgb5[] source, int count, string name) =>
        Rgb5Rows.Compile(source, count, "Draygon " + name);
}

/*
 * Turns a versioned JSON document of Botwoon's palette rows, keyed by health band, into a catalog,
 * and writes documents back as UTF-8 JSON. Read checks the stream, parses it, rejects unsupported
 * versions, then compiles the rows in the band definitions' order.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Botwoon;
using SuperMetroid.Core.Assets;
using System.IO;
using System.Text.Json;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>JSON image for <see cref="BotwoonColorCatalog"/>.</summary>
[StateGraph]
public static partial class BotwoonColorFile
{
    /// <summary>Parses JSON.</summary>
    public static BotwoonColorCatalog Read(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        var doc = JsonAssetDocument.Read<BotwoonColorDocument>(json, ArtworkJson.Options,
            "Botwoon color");
        // Any version but the supported one throws before rows are compiled, so a mismatched file
        // never yields a partial catalog.
        if (doc.Version != BotwoonColorFormat.Version)
        {
            throw new InvalidDataException("Botwoon colors require the supported version.");
        }

        // Row keys are matched to each band's Key, in the order the band definitions list them.
        var health = Rgb5Rows.CompileKeyed(doc.Health, BotwoonHealthBandDefinitions.InOrderShown,
            static band => band.Key,
            16, "Botwoon health band");

        return new BotwoonColorCatalog(health);
    }

    /// <summary>UTF-8 JSON bytes.</summary>
    public static byte[] Write(BotwoonColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<BotwoonColorDocument>(ArtworkJson.Options));
}

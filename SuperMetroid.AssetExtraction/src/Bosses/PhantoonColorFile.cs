using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Phantoon;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// Phantoon's colours as they appear in the build's editable subtree. One file carries the health
/// palettes — which the game cross-fades between death scenes and the idle breath built on them —
/// the fade-out the mini-boss opens on, and the two power-on colours that take over until the hurt
/// flash ends, one per powered part. Decoding every row happens exactly once, here.
/// </summary>
public static partial class PhantoonColorFile
{
    public static PhantoonColorCatalog Read(Stream json)
    {
        Ensure.NotNull(json);

        PhantoonColorDocument document = JsonAssetDocument.Read<PhantoonColorDocument>(
            json,
            ArtworkJson.Options,
            "Phantoon color");

        // Only version 2 is read; any other version is rejected rather than interpreted.
        if (document.Version != PhantoonColorFormat.Version)
            throw new InvalidDataException("Phantoon colors require the supported version.");

        // Counts are checked before any lookup. A file key that matches no band still passes this
        // check and reaches Compile as null.
        if (document.HealthBands is null ||
            document.HealthBands.Count != 8)
        {
            throw new InvalidDataException("Phantoon colors require eight health palettes.");
        }

        if (document.PowerOn is null ||
            document.PowerOn.Count != PhantoonColorFormat.PoweredPartKeys.Count)
        {
            throw new InvalidDataException(
                "Phantoon colors require the colours of every part the power-on fades.");
        }

        // Keys come from the band definitions, not the file, so the catalog always holds every
        // band in HighestFirst order.
        Dictionary<PhantoonHealthBand, RgbColor[]> healthBands =
            PhantoonHealthBandDefinitions.HighestFirst.ToDictionary(
                band => band,
                band => Compile(
                    document.HealthBands.GetValueOrDefault(band.Key),
                    16,
                    $"{band} health palette"));

        // Every palette row here and below is read as 16 colours.
        RgbColor[] fadeOut = Compile(document.FadeOut, 16, "fade-out");

        Dictionary<WreckedShipPoweredPart, RgbColor[]> powerOn =
            PhantoonColorFormat.PoweredPartKeys.ToDictionary(
                part => part.Key,
                part => Compile(
                    document.PowerOn.GetValueOrDefault(part.Value),
                    16,
                    "power-on " + part.Value));

        return new PhantoonColorCatalog(
            healthBands,
            fadeOut,
            powerOn);
    }

    /// <summary>
    /// Writes the document as given with no checks; Read enforces the version and counts when it
    /// comes back.
    /// </summary>
    public static byte[] Write(PhantoonColorDocument document)
    {
        return JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<PhantoonColorDocument>(ArtworkJson.Options));
    }

    /// <summary>
    /// The "Phantoon" prefix names this boss in the row compiler's messages.
    /// </summary>
    static RgbColor[] Compile(PaletteRgb5[]? source, int count, string name)
    {
        return Rgb5Rows.Compile(source, count, "Phantoon " + name);
    }
}

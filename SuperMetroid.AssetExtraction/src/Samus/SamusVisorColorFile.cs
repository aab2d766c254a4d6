using System.IO;
using System.Text.Json;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Reads and writes the derived-assets Samus visor color document.</summary>
public static partial class SamusVisorColorFile
{
    /// <summary>The supported Samus visor color document version.</summary>
    public const int Version = 1;

    /// <summary>The file name beneath the assets root.</summary>
    public const string FileName = "samus-visor-colors.json";

    /// <summary>Reads explicit Samus visor colors from the supplied JSON stream.</summary>
    /// <param name="json">The stream containing visor colors.</param>
    /// <returns>The installed independent visor colors.</returns>
    /// <exception cref="InvalidDataException">The document is corrupt or malformed.</exception>
    public static InstalledSamusVisorColors Read(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<SamusVisorColorDocument>(
            json,
            ArtworkJson.Options,
            "Samus visor color");
        // Requiring an equal split and a total of six means exactly three of each: 3 + 3 passes,
        // while 2 + 4 has the right total but fails the equality check.
        if (
            document.Version != Version
            || document.Widening is null
            || document.Cycle is null
            || document.Widening.Length + document.Cycle.Length != SamusVisorColorFormat.ColorCount
            || document.Widening.Length != document.Cycle.Length
        )
        {
            throw new InvalidDataException(
                "Samus visor colors require the supported version, three widening and three cycle RGB5 colors."
            );
        }

        // The index in the channel error message and the position in the installed colors both
        // follow this order.
        PaletteRgb5[] source = document.InReaderOrder();
        var colors = new RgbColor[source.Length];
        for (var index = 0; index < source.Length; index++)
        {
            // A null element is rejected with the channel check below. Casting to uint turns a
            // negative channel such as -1 into a huge value, so one comparison rejects values
            // below 0 and above 31.
            var color = source[index];
            // PaletteRgb5 only carries an explicit three-channel serialization; reject corrupted channel values explicitly.
            if (color is null || (uint)color.Red > 0x1f || (uint)color.Green > 0x1f || (uint)color.Blue > 0x1f)
            {
                throw new InvalidDataException(
                    $"Samus visor color {index} requires RGB components from zero through 31."
                );
            }

            colors[index] = color.ToRgbColor();
        }

        return new InstalledSamusVisorColors(colors);
    }

    /// <summary>Serializes a visor color document using the stable installed-asset contract.</summary>
    /// <param name="document">The document to serialize.</param>
    /// <returns>The UTF-8 JSON bytes for the document.</returns>
    public static byte[] Write(SamusVisorColorDocument document)
    {
        return JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<SamusVisorColorDocument>(ArtworkJson.Options)
        );
    }
}

/*
 * Parses the opening's palette JSON with the shared artwork options, checks the version and that
 * there are exactly 256 colours, validates every component, and converts each entry to an RgbColor
 * for an IntroCinematicPalette. Write serializes a palette document as given into the stream as
 * UTF-8 JSON, using the same options Read uses.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Frontend.Intro;

public sealed partial record IntroCinematicPaletteDocument
{
    public required int Version { get; init; }
    public required PaletteRgb5[] Colors { get; init; }
}

/// <summary>
/// Reads and writes the opening's 256-colour RGB5 palette file, converting each colour to an
/// <see cref="RgbColor"/> on read.
/// </summary>
public static partial class IntroCinematicPaletteFile
{
    public const int Version = 1;
    public const string FileName = "intro-narration-palette.json";

    public static Artwork.IntroCinematicPalette Read(Stream json)
    {
        IntroCinematicPaletteDocument document = JsonAssetDocument.Read<IntroCinematicPaletteDocument>(
            json,
            ArtworkJson.Options,
            "opening palette");

        // The property pattern also rejects a null Colors array, so both a missing array and a
        // wrong count give the same error.
        if (document.Version != Version || document.Colors is not { Length: 256 })
        {
            throw new InvalidDataException("Opening palette requires 256 RGB5 colors.");
        }

        RgbColor[] colors = new RgbColor[256];
        for (int index = 0; index < document.Colors.Length; index++)
        {
            PaletteRgb5 color = document.Colors[index];
            // The null check runs first, so a null entry never gets dereferenced; casting to uint
            // turns a negative component such as -1 into 4294967295, so one upper-bound test
            // rejects negatives too.
            if (color is null ||
                (uint)color.Red > PaletteRgb5.MaximumComponent ||
                (uint)color.Green > PaletteRgb5.MaximumComponent ||
                (uint)color.Blue > PaletteRgb5.MaximumComponent)
            {
                throw new InvalidDataException(
                    $"Opening palette color {index} requires red, green and blue in 0..{PaletteRgb5.MaximumComponent}.");
            }

            colors[index] = color.ToRgbColor();
        }

        return new Artwork.IntroCinematicPalette(colors);
    }

    public static void Write(Stream json, IntroCinematicPaletteDocument document)
    {
        Ensure.NotNull(json);
        byte[] bytes = JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<IntroCinematicPaletteDocument>(ArtworkJson.Options));
        json.Write(bytes);
    }
}

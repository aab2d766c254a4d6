using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Reads and writes the Samus suit colour document: one sixteen-colour palette per suit.</summary>
public static partial class SamusSuitColorFile
{
    /// <summary>The supported document version.</summary>
    public const int Version = 1;

    /// <summary>The file name beneath the assets root.</summary>
    public const string FileName = "samus-suit-colors.json";

    /// <summary>Reads the three suit palettes.</summary>
    /// <exception cref="InvalidDataException">The document is corrupt, of another version, or a
    /// palette is missing, not sixteen colours long or holds a component outside 0..31.</exception>
    public static InstalledSamusSuitColors Read(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<SamusSuitColorDocument>(json, ArtworkJson.Options, "Samus suit color");
        if (document.Version != Version)
            throw new InvalidDataException("Samus suit colors require the supported version.");
        return new InstalledSamusSuitColors(
            Colours(document.Power, "Power"), Colours(document.Varia, "Varia"), Colours(document.Gravity, "Gravity"));
    }

    /// <summary>Serializes a suit colour document.</summary>
    public static byte[] Write(SamusSuitColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(
            Ensure.NotNull(document, nameof(document)),
            AssetExtractionJson.Info<SamusSuitColorDocument>(ArtworkJson.Options));

    private static RgbColor[] Colours(PaletteRgb5[]? palette, string suit)
    {
        if (palette is null)
            throw new InvalidDataException($"Samus {suit} suit colors are missing.");
        var colours = new RgbColor[palette.Length];
        for (var index = 0; index < palette.Length; index++)
        {
            var colour = palette[index];
            if (colour is null
                || (uint)colour.Red > PaletteRgb5.MaximumComponent
                || (uint)colour.Green > PaletteRgb5.MaximumComponent
                || (uint)colour.Blue > PaletteRgb5.MaximumComponent)
                throw new InvalidDataException($"Samus {suit} suit color {index} requires RGB components from zero through 31.");
            colours[index] = colour.ToRgbColor();
        }
        return colours;
    }
}

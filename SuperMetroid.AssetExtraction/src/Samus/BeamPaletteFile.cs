using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Reads and writes the beam palette document: sixteen colours for every equippable beam
/// combination, keyed by the combination's installed name.</summary>
public static partial class BeamPaletteFile
{
    /// <summary>The supported document version.</summary>
    public const int Version = 1;

    /// <summary>The file name beneath the assets root.</summary>
    public const string FileName = "beam-palettes.json";

    /// <summary>The key a combination's palette is kept under.</summary>
    public static string Key(SamusBeamCombination beam) => SamusBeamCombinationKeys.Installed.Of(beam);

    /// <summary>Reads every equippable combination's palette.</summary>
    /// <exception cref="InvalidDataException">The document is corrupt, of another version, names an
    /// unknown combination or holds a colour outside the RGB5 range.</exception>
    public static InstalledBeamPalettes Read(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<BeamPaletteDocument>(json, ArtworkJson.Options, "beam palette");
        if (document.Version != Version || document.Palettes is null)
            throw new InvalidDataException("Beam palettes require the supported version.");
        var palettes = new Dictionary<SamusBeamCombination, RgbColor[]>();
        foreach (var (key, palette) in document.Palettes)
        {
            if (!SamusBeamCombinationKeys.Installed.TryParse(key, out var beam))
                throw new InvalidDataException($"Beam palette '{key}' names no beam combination.");
            if (palette is null
                || palette.Any(colour => colour is null
                    || (uint)colour.Red > PaletteRgb5.MaximumComponent
                    || (uint)colour.Green > PaletteRgb5.MaximumComponent
                    || (uint)colour.Blue > PaletteRgb5.MaximumComponent))
                throw new InvalidDataException($"Beam palette '{key}' requires RGB components from zero through 31.");
            palettes.Add(beam, [.. palette.Select(colour => colour.ToRgbColor())]);
        }
        try
        {
            return new InstalledBeamPalettes(palettes);
        }
        catch (ArgumentException exception)
        {
            throw new InvalidDataException(exception.Message, exception);
        }
    }

    /// <summary>Serializes a beam palette document.</summary>
    public static byte[] Write(BeamPaletteDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(
            Ensure.NotNull(document, nameof(document)),
            AssetExtractionJson.Info<BeamPaletteDocument>(ArtworkJson.Options));
}

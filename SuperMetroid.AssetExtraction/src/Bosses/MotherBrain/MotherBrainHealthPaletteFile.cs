/*
 * Converts the committed Mother Brain palette JSON into a runtime presentation, and writes
 * documents back as JSON. Read checks the version and requires exactly one entry per band in
 * MotherBrainHealthBandDefinitions.HighestFirst, looked up by the band's Key. It then compiles
 * each band's body and rear-leg lists into 15-colour rows. Write serialises a document as UTF-8
 * JSON with the artwork options, and the extractor uses it to produce the committed bytes.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>
/// Reads and writes the committed Mother Brain health palette:
/// <see cref="Version"/>, one <see cref="MotherBrainHealthPaletteDocument"/>
/// record keyed by <c>MotherBrainHealthBand.Key</c>, each holding 15-colour
/// body and rear-leg sets.
/// </summary>
public static partial class MotherBrainHealthPaletteFile
{
    public const int Version = 2;
    public const string FileName = "mother-brain-health-palette.json";

    public static MotherBrainHealthPalettePresentation Read(Stream json)
    {
        var document = JsonAssetDocument.Read<MotherBrainHealthPaletteDocument>(json, ArtworkJson.Options, "Mother Brain health palette");
        // Any version other than 2 is rejected outright, and no older layout is converted.
        if (document.Version != Version)
        {
            throw new InvalidDataException("Unsupported Mother Brain health palette version.");
        }

        var bands = MotherBrainHealthBandDefinitions.HighestFirst;
        var installed = document.HealthBands;
        // A null dictionary or a wrong entry count fails here, before any band is looked up.
        if (installed is null || installed.Count != bands.Count)
        {
            throw new InvalidDataException($"Mother Brain health palette requires {bands.Count} damage states, each keyed by its band.");
        }

        // This switches keys from the JSON string to the band itself, and a missing or null entry
        // throws with that band named.
        var colours = bands.ToDictionary(band => band, band =>
            installed.TryGetValue(band.Key, out var document) && document is not null
                ? document
                : throw new InvalidDataException($"Mother Brain health palette holds no colours for her {band} band."));

        // Each row set is given the band order and a fixed width of 15, with a label for its error
        // messages.
        InstalledKeyedColourRows<MotherBrainHealthBand> ColourSets(
            Dictionary<MotherBrainHealthBand, RgbColor[]> colours,
            string name) => new(colours, bands, 15, "Mother Brain " + name);

        return new(
            ColourSets(colours.ToDictionary(entry => entry.Key, entry => Rgb5Rows.Compile(entry.Value.Body, 15, $"Mother Brain {entry.Key} body")), "body"),
            ColourSets(colours.ToDictionary(entry => entry.Key, entry => Rgb5Rows.Compile(entry.Value.BackLegs, 15, $"Mother Brain {entry.Key} rear legs")), "rear legs"));
    }

    public static void Write(Stream json, MotherBrainHealthPaletteDocument document)
    {
        json.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<MotherBrainHealthPaletteDocument>(ArtworkJson.Options)));
    }
}

/*
 * Extracts the ending backdrop colours into a JSON file and loads them back. Extract reads the
 * four ending palettes and the room palette effects from the bus, formats each scene's backdrop
 * and each exploding-planet space colour as text, and writes one document. Load reads that file,
 * checks its version and frame count, and parses every colour back. Both methods share FileName
 * and Version, so Load only works on a directory that Extract has filled.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// Extracts, reads, and writes the backdrops' file: the four scenes' backdrops read from the
/// ending palettes, and the space colours behind the exploding planet read from the room
/// palette effects.
/// </summary>
public static partial class EndingBackdropFiles
{
    internal const string FileName = "ending-backdrops.json";

    /// <summary>
    /// Load rejects any file whose Version differs from this constant, so a change to the
    /// document's shape needs a new value here.
    /// </summary>
    public const int Version = 4;

    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        var palettes = EndingPaletteImport.Read(bus);
        // The palette effects are extracted to bytes and read back through a MemoryStream, so the
        // space colours come from the same form the presentation file uses.
        var space = EndingSpaceBackdropColours.From(
            RoomPaletteFxPresentationFile.Read(new MemoryStream(RoomPaletteFxPresentationExtractor.Extract(bus))));
        Directory.CreateDirectory(directory);
        var document = new EndingBackdropDocument
        {
            Version = Version,
            Escape = InstalledColourText.Format(palettes[EndingPaletteId.Escape].Backdrop),
            Explosion = InstalledColourText.Format(palettes[EndingPaletteId.Explosion].Backdrop),
            Credits = InstalledColourText.Format(palettes[EndingPaletteId.Credits].Backdrop),
            PostCredits = InstalledColourText.Format(palettes[EndingPaletteId.PostCredits].Backdrop),
            SpaceBehindExplodingPlanet = EndingSpaceBackdropColours.InFrameOrder(space)
                .Select(InstalledColourText.Format).ToArray()
        };
        var json = JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<EndingBackdropDocument>(
            ArtworkJson.Options));
        // FileMode.CreateNew makes Extract throw if the file already exists rather than overwrite
        // an earlier extraction.
        using var stream = new FileStream(Path.Combine(directory, FileName), FileMode.CreateNew, FileAccess.Write);
        stream.Write(json);
    }

    public static EndingBackdrops Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        var path = Path.Combine(directory, FileName);
        var document = JsonAssetDocument.Read<EndingBackdropDocument>(new MemoryStream(File.ReadAllBytes(path)),
            ArtworkJson.Options, $"ending backdrops {path}");
        if (document.Version != Version)
            throw new InvalidDataException($"Ending backdrops {path} are revision {document.Version}, not {Version}.");
        var colours = document.SpaceBehindExplodingPlanet;
        // A missing array, or one whose length is not exactly FrameCount, is rejected before any
        // colour is parsed.
        if (colours is not { Length: > 0 } || colours.Length != EndingSpaceBackdropColours.FrameCount)
        {
            throw new InvalidDataException(
                $"Ending backdrops {path}: the space behind the exploding planet requires a backdrop for each of its {EndingSpaceBackdropColours.FrameCount} frames.");
        }
        // The scene label names the field in parse errors, e.g. "the Escape backdrop" or "the
        // space frame 2 backdrop".
        RgbColor Parse(string colour, string scene) =>
            InstalledColourText.ParseOnFadeScale(colour, $"Ending backdrops {path}: the {scene} backdrop");
        // The space colours keep their array order, and each one's index is its frame number in
        // error messages.
        return new EndingBackdrops(
            Parse(document.Escape, nameof(document.Escape)),
            Parse(document.Explosion, nameof(document.Explosion)),
            Parse(document.Credits, nameof(document.Credits)),
            Parse(document.PostCredits, nameof(document.PostCredits)),
            EndingSpaceBackdropColours.FromFrameOrder(
                colours.Select((colour, frame) => Parse(colour, $"space frame {frame}")).ToArray()));
    }
}

using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Writes the atmospheric small-OBJ attribute lists (the footstep splash's and the lava and dust's four frames)
/// into the Samus body's import data, and reads them back for import.
/// </summary>
public static partial class SamusAtmosphericArtworkFiles
{
    /// <summary>The supported document version.</summary>
    public const int Version = 1;

    /// <summary>The file name in the import data.</summary>
    public const string FileName = "samus-atmosphere.json";

    /// <summary>The document: each list's frames in play order.</summary>
    public sealed record Document(int Version, SpriteVisualPiece[] FootstepSplash, SpriteVisualPiece[] LavaAndDust);

    public static void Extract(ISnesAddressSpace bus, string importData)
    {
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        Directory.CreateDirectory(importData);
        // The tileset-1 list is the footstep splash's; the shared list after it is the lava and dust's.
        var document = new Document(Version,
            Frames(SamusSourceDefinitions.TypeOneAtmosphericAttributes),
            Frames(SamusSourceDefinitions.SharedAtmosphericAttributes));
        File.WriteAllBytes(Path.Combine(importData, FileName),
            JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<Document>(ArtworkJson.Options)));

        SpriteVisualPiece[] Frames(ushort list) => [.. Enumerable.Range(0, SamusAtmosphericArtworkDefinitions.DirectAtmosphericFrameCount)
            .Select(frame => SpriteVisualPiece.FromSpritePart(new SnesObjAttributeWord(RomDataReader.ReadWordFixedBank(bus,
                SamusSourceDefinitions.MovementBank.Value | (list + frame * 2))).ToSinglePart(), 16))];
    }

    /// <exception cref="InvalidDataException">The document is corrupt or of another version.</exception>
    public static SamusAtmosphericSourceArtwork LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        string path = Path.Combine(importData, FileName);
        var document = JsonAssetDocument.Read<Document>(File.ReadAllBytes(path), ArtworkJson.Options, "Samus atmosphere " + path);
        if (document.Version != Version || document.FootstepSplash is null || document.LavaAndDust is null)
            throw new InvalidDataException($"Samus atmosphere {path} is not of the supported version.");
        // The source artwork checks that each list holds four frames.
        return new SamusAtmosphericSourceArtwork(
            [.. document.FootstepSplash.Select(piece => piece.ToSpritePart(16))],
            [.. document.LavaAndDust.Select(piece => piece.ToSpritePart(16))]);
    }
}

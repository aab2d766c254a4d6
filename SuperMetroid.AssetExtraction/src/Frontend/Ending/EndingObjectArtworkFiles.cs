/*
 * Turns the ending's compressed character sets, tilemaps and explosion fragments, and the
 * spritemaps of five sprite families, into PNG and JSON files in the import data directory, then
 * reads those files back into the artwork the import needs. Extract does every bus read into an
 * in-memory table keyed by file name before it creates any file. LoadForImport reads each file
 * whole, checks it against the byte counts and versions Extract used, and compiles sprite frames
 * by the names Extract gave them. For that reason the CharacterSets and Tilemaps tables, the file
 * names and TypingName are shared by both sides.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Compression;
using SuperMetroid.AssetExtraction.Frontend.Cinematics;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Spatial;
using Source = SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// Extracts the ending's object artwork into the component's import data, and loads it back: the
/// character sets the ending's transfers load, the tilemaps beside them, and the spritemaps of the
/// ending's sprite families.
/// </summary>
public static partial class EndingObjectArtworkFiles
{
    /// <summary>The spritemaps' bank.</summary>
    private const int SpritemapBank = 0x8C;

    /// <summary>Each character set's transfer, compressed source and file.</summary>
    private static readonly (EndingObjectTransfer Transfer, int Source, string File)[] CharacterSets =
    [
        (EndingObjectTransfer.Clouds, Source.Artwork.EscapeCloudCharacters, "ending-cloud-characters.png"),
        (EndingObjectTransfer.Explosion, Source.Artwork.ExplosionObjectCharacters, "ending-explosion-characters.png"),
        (EndingObjectTransfer.WaitingSamus, Source.Artwork.WaitingForCreditsCharacters, "ending-waiting-samus-characters.png"),
        (EndingObjectTransfer.ShootingScreen, Source.Artwork.ShootingScreenCharacters, "ending-shooting-screen-characters.png"),
        (EndingObjectTransfer.SuitlessSamus, Source.Artwork.SuitlessSamusCharacters, "ending-suitless-samus-characters.png"),
        (EndingObjectTransfer.TransformationCharacters, Source.Artwork.TransformationCharacters, "ending-transformation-characters.png"),
        (EndingObjectTransfer.PostShotLogoTiles, Source.Artwork.PostShotLogoTiles, "ending-post-shot-logo-characters.png"),
    ];

    /// <summary>Each tilemap's transfer, compressed source and file.</summary>
    private static readonly (EndingObjectTransfer Transfer, int Source, string File)[] Tilemaps =
    [
        (EndingObjectTransfer.WaitingTilemap, Source.Artwork.WaitingForCreditsTilemap, "ending-waiting-tilemap.json"),
        (EndingObjectTransfer.TransformationMap, Source.Artwork.TransformationTilemap, "ending-transformation-tilemap.json"),
        (EndingObjectTransfer.PostShotLogoMap, Source.Artwork.PostShotLogoMap, "ending-post-shot-logo-tilemap.json"),
    ];

    /// <summary>
    /// Builds one fragment tilemap file name per explosion picture from the enum member's name;
    /// Extract and LoadForImport both build names here, so the two stay in step.
    /// </summary>
    private static string FragmentFile(EndingExplosionPicture picture) => $"ending-fragment-{picture}.json";

    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        Dictionary<string, byte[]> files = new(StringComparer.Ordinal);
        // Each set is cut to its transfer's byte count and drawn as 4-bit planar tiles, at most 32
        // to a row, with a 16-colour diagnostic palette.
        foreach ((EndingObjectTransfer transfer, int source, string file) in CharacterSets)
        {
            byte[] characters = Expanded(bus, source, transfer);
            // Integer division drops any trailing bytes that fall short of a whole tile.
            int tiles = characters.Length / SnesGraphics.BytesPerPlanarTile(4);
            // The columns match RoomCharacterAtlasPng.Read's, so the picture reads back whole.
            byte[] pixels = SnesGraphics.DecodePlanarTiles(characters, 4, Math.Min(32, tiles), out Extent16<ImagePixels> size);
            using MemoryStream png = new();
            IndexedPng.Write(png, size, pixels, SnesGraphics.DiagnosticPalette(16));
            files.Add(file, png.ToArray());
        }

        foreach ((EndingObjectTransfer transfer, int source, string file) in Tilemaps)
        {
            files.Add(file, Tilemap(Expanded(bus, source, transfer)));
        }

        // Every fragment uses the ExplosionFragment transfer, so each one is cut to the same byte
        // count.
        foreach (EndingExplosionPicture picture in EndingObjectArtworkFormat.ExplosionPictures)
        {
            files.Add(FragmentFile(picture), Tilemap(Expanded(bus, EndingArtworkSources.ObjectFragment(picture), EndingObjectTransfer.ExplosionFragment)));
        }

        // The cloud, completion-text and logo documents take their formats' names and versions,
        // while explosion and reward use the local names below with SpriteVersion; only the
        // completion text adds typed steps.
        files.Add(EndingCloudSpriteFormat.FileName, Sprites(bus, EndingCloudSpriteFormat.Version, EndingCloudSpriteDefinitions.Frames, []));
        files.Add(ExplosionSprites, Sprites(bus, SpriteVersion, EndingExplosionSpriteDefinitions.Frames, []));
        files.Add(EndingCompletionTextSpriteFormat.FileName, Sprites(bus, EndingCompletionTextSpriteFormat.Version,
            EndingCompletionTextSpriteDefinitions.Frames, EndingCompletionTextSpriteDefinitions.Typings));
        files.Add(RewardSprites, Sprites(bus, SpriteVersion, EndingRewardSpriteDefinitions.Frames, []));
        files.Add(EndingLogoSpriteFormat.FileName, Sprites(bus, EndingLogoSpriteFormat.Version, EndingLogoSpriteDefinitions.Frames, []));

        // Every read from the bus comes first, so a failed read leaves no file behind.
        string data = ImportDataDirectory.Of(directory);
        Directory.CreateDirectory(data);
        // A file name repeated in the table would already have thrown at Add, before any write
        // took place.
        foreach ((string file, byte[] bytes) in files)
        {
            using FileStream stream = new(Path.Combine(data, file), FileMode.CreateNew, FileAccess.Write);
            stream.Write(bytes);
        }
    }

    /// <summary>The explosion and reward families' documents, which their formats give no name.</summary>
    private const string ExplosionSprites = "ending-explosion-sprites.json";
    private const string RewardSprites = "ending-reward-sprites.json";
    /// <summary>
    /// This version is written into the explosion and reward documents and also demanded when they
    /// are read back.
    /// </summary>
    private const int SpriteVersion = 1;

    public static ImportEndingObjectArtwork LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        // Single throws when a transfer has no entry, or more than one, in CharacterSets; the
        // atlas is read expecting that transfer's byte count.
        RoomCharacterAtlas Characters(EndingObjectTransfer transfer)
        {
            string file = CharacterSets.Single(set => set.Transfer == transfer).File;
            return Read(file, stream => RoomCharacterAtlasPng.Read(stream, EndingObjectArtworkFormat.ByteCount(transfer)));
        }

        RoomBackgroundTilemapAtlas Map(string file, EndingObjectTransfer transfer) =>
            Read(file, stream => RoomBackgroundTilemapAtlas.Load(stream, EndingObjectArtworkFormat.ByteCount(transfer)));

        RoomBackgroundTilemapAtlas Tilemap(EndingObjectTransfer transfer) =>
            Map(Tilemaps.Single(map => map.Transfer == transfer).File, transfer);

        // Every family's file, whatever its name, is read as the same EndingCloudSpriteDocument
        // type that Sprites writes; a wrong version or a missing frame table is refused.
        Dictionary<string, SpriteVisualPart[]> Frames(string file, int version) => Read(file, stream =>
        {
            EndingCloudSpriteDocument document = JsonAssetDocument.Read<EndingCloudSpriteDocument>(stream, ArtworkJson.Options, "ending sprites");
            return document.Version == version && document.Frames is not null
                ? document.Frames
                : throw new InvalidDataException($"Ending sprites must be version {version}.");
        });

        // Prefixes an InvalidDataException from a reader with the file's path; errors from opening
        // the file pass through as they are.
        T Read<T>(string file, Func<Stream, T> read)
        {
            string path = Path.Combine(importData, file);
            try
            {
                return read(new MemoryStream(File.ReadAllBytes(path), writable: false));
            }
            catch (InvalidDataException error)
            {
                throw new InvalidDataException($"Invalid ending object artwork {path}: {error.Message}", error);
            }
        }

        // The completion document is read once and serves both its pose table and its typed steps.
        Dictionary<string, SpriteVisualPart[]> completion = Frames(EndingCompletionTextSpriteFormat.FileName, EndingCompletionTextSpriteFormat.Version);
        // Poses and Composed run after Read has returned, so a missing frame raises an error
        // without the file's path. Files load in the order written here, with the character sets
        // last.
        EndingObjectArtworkParts parts = new()
        {
            Fragments = EndingObjectArtworkFormat.ExplosionPictures.ToDictionary(
                picture => picture, picture => Map(FragmentFile(picture), EndingObjectTransfer.ExplosionFragment)),
            WaitingTilemap = Tilemap(EndingObjectTransfer.WaitingTilemap),
            TransformationMap = Tilemap(EndingObjectTransfer.TransformationMap),
            PostShotLogoMap = Tilemap(EndingObjectTransfer.PostShotLogoMap),
            CloudSprites = new(Poses(Frames(EndingCloudSpriteFormat.FileName, EndingCloudSpriteFormat.Version), EndingCloudSpriteDefinitions.Frames)),
            ExplosionSprites = new(Poses(Frames(ExplosionSprites, SpriteVersion), EndingExplosionSpriteDefinitions.Frames)),
            CompletionTextSprites = new(
                Poses(completion, EndingCompletionTextSpriteDefinitions.Frames),
                EndingCompletionTextSpriteDefinitions.Typings.ToDictionary(
                    step => step.Typed, step => Composed(completion, TypingName(step.Typed)))),
            RewardSprites = new(Poses(Frames(RewardSprites, SpriteVersion), EndingRewardSpriteDefinitions.Frames)),
            LogoSprites = new(Poses(Frames(EndingLogoSpriteFormat.FileName, EndingLogoSpriteFormat.Version), EndingLogoSpriteDefinitions.Frames)),
        };
        EndingObjectCharacters characters = new(
            Characters(EndingObjectTransfer.Clouds),
            Characters(EndingObjectTransfer.Explosion),
            Characters(EndingObjectTransfer.WaitingSamus),
            Characters(EndingObjectTransfer.ShootingScreen),
            Characters(EndingObjectTransfer.SuitlessSamus),
            Characters(EndingObjectTransfer.TransformationCharacters),
            Characters(EndingObjectTransfer.PostShotLogoTiles));
        return new ImportEndingObjectArtwork(parts, characters);
    }

    /// <summary>A compressed source expanded, refused when it holds fewer bytes than its transfer loads.</summary>
    private static byte[] Expanded(ISnesAddressSpace bus, int source, EndingObjectTransfer transfer)
    {
        // Same rule as for the floors: the expansion must cover the transfer's byte count, and it
        // is cut to that count.
        int bytes = EndingObjectArtworkFormat.ByteCount(transfer);
        byte[] expanded = SmCompression.Decompress(bus, source, Source.Artwork.DecompressionLimit, Source.Artwork.DecompressionLimit);
        return expanded.Length >= bytes
            ? expanded[..bytes]
            : throw new InvalidDataException($"The ending's {transfer} at ${source:X6} expands to {expanded.Length} bytes, fewer than its {bytes}.");
    }

    private static byte[] Tilemap(byte[] words)
    {
        // Pairs bytes into little-endian words, so 0x05 then 0x24 gives 0x2405, and turns each
        // word into a BackgroundTile; an odd last byte is dropped.
        BackgroundTile[] tiles = new BackgroundTile[words.Length / 2];
        for (int index = 0; index < tiles.Length; index++)
        {
            tiles[index] = BackgroundTileWords.ToTile(words[2 * index] | words[2 * index + 1] << 8);
        }
        return RoomBackgroundTilemapAtlas.Write(tiles);
    }

    /// <summary>The frame a typed step's spritemap is kept under.</summary>
    private static string TypingName(EndingTextTyping typed) => $"typed-{(int)typed.Text}-{typed.Letters}";

    /// <summary>A family's document: each frame's spritemap parts, then each typed step's.</summary>
    private static byte[] Sprites(ISnesAddressSpace bus, int version, IReadOnlyList<CinematicSpriteFrameDefinition> frames, IReadOnlyList<EndingTypedStepDefinition> typings)
    {
        // Ordinal keys; Add throws on a repeated name, so a document never holds two frames under
        // one name.
        Dictionary<string, SpriteVisualPart[]> parts = new(StringComparer.Ordinal);
        foreach (CinematicSpriteFrameDefinition frame in frames)
        {
            // Each pose yields an offset within the spritemap bank, and the offset is joined as
            // bank << 16 | offset, so 0x1234 reads at 0x8C1234.
            parts.Add(frame.Name, Spritemap(bus, CinematicSpritemapSources.Of(frame.Pose)));
        }
        foreach (EndingTypedStepDefinition typing in typings)
        {
            // Typed steps are keyed by TypingName, so text value 2 with 5 letters becomes
            // typed-2-5; Add throws if that key matches a frame name.
            parts.Add(TypingName(typing.Typed), Spritemap(bus, CinematicSpritemapSources.Of(typing.Typed)));
        }
        return JsonSerializer.SerializeToUtf8Bytes(new EndingCloudSpriteDocument { Version = version, Frames = parts },
            AssetExtractionJson.Info<EndingCloudSpriteDocument>(ArtworkJson.Options));
    }

    /// <summary>The parts of the spritemap at <paramref name="offset"/> in the spritemaps' bank.</summary>
    private static SpriteVisualPart[] Spritemap(ISnesAddressSpace bus, ushort offset) =>
        MenuSpriteExtractor.ReadAt(bus, SpritemapBank << 16 | offset);

    /// <summary>
    /// A frame that is missing from the document, or present with null parts, is refused; otherwise
    /// its parts are compiled under the frame's name.
    /// </summary>
    private static SpriteComposition Composed(Dictionary<string, SpriteVisualPart[]> frames, string name) =>
        frames.TryGetValue(name, out SpriteVisualPart[]? parts) && parts is not null
            ? IntroCinematicSpriteCompiler.Compile(parts, name)
            : throw new InvalidDataException($"Ending sprite frame {name} is missing.");

    /// <summary>
    /// Keys the table by pose, so two definitions sharing a pose would make ToDictionary throw.
    /// </summary>
    private static Dictionary<CinematicSpritePose, SpriteComposition> Poses(Dictionary<string, SpriteVisualPart[]> frames, IReadOnlyList<CinematicSpriteFrameDefinition> definitions) =>
        definitions.ToDictionary(definition => definition.Pose, definition => Composed(frames, definition.Name));
}

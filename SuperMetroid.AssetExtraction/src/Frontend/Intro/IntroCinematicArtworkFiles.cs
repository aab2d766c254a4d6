/*
 * Extract reads the opening's and the Ceres scenes' palettes, compressed character sets and
 * tilemaps, placement operands and spritemaps off the cartridge bus. It turns each into JSON, PNG
 * or raw bytes, and holds every file in memory before writing any of them to the import-data
 * directory. LoadCinematic and LoadForImport read those files back through Read, which adds the
 * file's path to format errors, and rebuild the runtime artwork or the importer's layouts,
 * characters, sprites and palettes. Both sides share the names in CharacterSets and
 * SpriteFamilies, and LoadForImport picks entries from those arrays by position, so their order is
 * part of the contract.
 */
using System.Buffers.Binary;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Compression;
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Cinematics;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Spatial;
using Ceres = SuperMetroid.AssetExtraction.CartridgeTables.CeresCinematicSourceDefinitions;
using IntroSource = SuperMetroid.AssetExtraction.CartridgeTables.IntroCinematicSourceDefinitions;

namespace SuperMetroid.AssetExtraction.Frontend.Intro;

/// <summary>
/// Extracts the opening and Ceres cinematics' artwork into the component's import data, and loads it
/// back: the palettes, the character sets and tilemaps, the actors' starting places and the sprite
/// families' spritemaps.
/// </summary>
public static partial class IntroCinematicArtworkFiles
{
    /// <summary>The OBJ characters the intro's own objects fill before the cinematic objects (IntroObjectPage).</summary>
    private const int IntroObjectBytes = 224 * 32;
    /// <summary>
    /// The rest of the OBJ character page after the intro's 224 characters, at 32 bytes per 4bpp
    /// character.
    /// </summary>
    private const int CinematicObjectBytes = (ObjCharacterPage.Characters - 224) * 32;
    /// <summary>
    /// Two bytes per cell, since every tilemap cell is one 16-bit word.
    /// </summary>
    private const int PageBytes = 2 * RoomBackgroundTilemapAtlas.PageCells;
    private const int Colours = 256;
    /// <summary>
    /// Written into every sprite family document that Sprites builds.
    /// </summary>
    private const int SpriteVersion = 1;

    /// <summary>The 4bpp character sets: file, compressed source and byte count.</summary>
    private static readonly (string File, int Source, int Bytes)[] CharacterSets =
    [
        ("intro-background-characters.png", IntroSource.BackgroundCharacters, IntroArtworkExtentDefinitions.BackgroundCharacterBytes),
        ("intro-object-characters.png", IntroSource.IntroObjectCharacters, IntroObjectBytes),
        ("intro-cinematic-object-characters.png", IntroSource.ObjectCharacters, CinematicObjectBytes),
    ];

    /// <summary>The sprite families the opening draws, each with its document and frames.</summary>
    private static readonly (string File, IReadOnlyList<CinematicSpriteFrameDefinition> Frames)[] SpriteFamilies =
    [
        ("intro-caret-sprites.json", IntroCaretSpriteDefinitions.Frames),
        (IntroNextPageArrowSpriteFormat.FileName, IntroNextPageArrowSpriteDefinitions.Frames),
        ("intro-mother-brain-sprites.json", IntroMotherBrainSpriteDefinitions.Frames),
        ("intro-mother-brain-explosion-sprites.json", IntroMotherBrainExplosionSpriteDefinitions.Frames),
        (IntroRinkaSpriteFormat.FileName, IntroRinkaSpriteDefinitions.Frames),
        ("intro-egg-effect-sprites.json", IntroEggEffectSpriteDefinitions.Frames),
        ("intro-discovery-actor-sprites.json", IntroDiscoveryActorSpriteDefinitions.Frames),
        ("intro-scientist-sprites.json", IntroScientistSpriteDefinitions.Frames),
        ("ceres-flight-sprites.json", CeresFlightSpriteDefinitions.Frames),
    ];

    private const string BackgroundPages = "intro-background-pages.json";
    private const string Portrait = "intro-portrait-tilemap.json";
    private const string InitialNarration = "intro-initial-narration-tilemap.json";
    private const string EyeFrames = "intro-eye-tilemap.json";
    /// <summary>
    /// These three files hold the expanded bytes as they are, with no conversion.
    /// </summary>
    private const string FlightFloorCharacters = "ceres-flight-floor-characters.bin";
    private const string FlightFloorMaps = "ceres-flight-floor-maps.bin";
    private const string FlightObjectCharacters = "ceres-flight-object-characters.bin";
    private const string FlightPalette = "ceres-flight-palette.json";

    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        // Collects each file's bytes under its name. Add throws on a repeated name, so two entries
        // that share a file name stop extraction before anything is written.
        Dictionary<string, byte[]> files = new(StringComparer.Ordinal);
        files.Add(IntroCinematicPaletteFile.FileName, Json(new IntroCinematicPaletteDocument
        {
            Version = IntroCinematicPaletteFile.Version,
            Colors = Palette(bus, IntroSource.Palette),
        }));
        // Both palettes are 256 colours read straight from their bank, with no decompression.
        files.Add(FlightPalette, Json(new CeresFlightPaletteDocument { Version = 1, Colors = Palette(bus, Ceres.FlightPalette) }));
        foreach ((string file, int source, int bytes) in CharacterSets)
        {
            // Each set is expanded and cut to its listed byte count, then drawn as an indexed PNG.
            // A set that expands short throws in Expanded.
            files.Add(file, Png(Expanded(bus, source, bytes, file)));
        }

        // The four background pages form one compressed block. Page k is the PageBytes slice
        // starting at k × PageBytes, so page 2 starts at 2 × PageBytes, and each slice becomes one
        // array of cells in the document.
        byte[] pages = Expanded(bus, IntroSource.BackgroundPageTilemaps, 4 * PageBytes, BackgroundPages);
        files.Add(BackgroundPages, Json(Enumerable.Range(0, 4).Select(page => Cells(pages.AsSpan(page * PageBytes, PageBytes))).ToArray()));
        // The portrait and first narration tilemaps are stored in the atlas binary form, which
        // LoadForImport's Map reads back with the same PageBytes.
        files.Add(Portrait, Tilemap(Expanded(bus, IntroSource.SamusHeadTilemap, PageBytes, Portrait)));
        files.Add(InitialNarration, Tilemap(Expanded(bus, IntroSource.FirstNarrationTilemap, PageBytes, InitialNarration)));
        // The final line is not compressed: it is read directly as CellCount little-endian words.
        files.Add(IntroFinalLineTilemapFormat.FileName, Json(new IntroFinalLineTilemapDocument
        {
            Version = IntroFinalLineTilemapFormat.Version,
            Cells = Cells(bus.ReadFixedBank(IntroSource.FinalTextLine, 2 * IntroFinalLineTilemapFormat.CellCount)),
        }));
        // No source table gives the eye's drawings: each stands as six blank cells.
        files.Add(EyeFrames, Json(new IntroEyeTilemapDocument
        {
            Version = 1,
            Frames = [.. IntroEyeTilemapFormat.Eyes.Select(eye => new IntroEyeTilemapFrame
            {
                Id = IntroEyeTilemapFormat.FrameId(eye),
                Cells = Cells(new byte[12]),
            })],
        }));

        // Zebes' tilemap goes through the atlas form, but its characters are kept as the raw
        // expanded bytes, which LoadForImport wraps in a RoomCharacterAtlas.
        files.Add(ZebesRevealArtworkFormat.MapFileName, Tilemap(Expanded(bus, Ceres.ZebesTilemap, ZebesRevealArtworkFormat.MapByteCount, ZebesRevealArtworkFormat.MapFileName)));
        files.Add(ZebesRevealArtworkFormat.CharacterFileName, Expanded(bus, Ceres.ZebesCharacters, ZebesRevealArtworkFormat.CharacterByteCount, ZebesRevealArtworkFormat.CharacterFileName));
        // The Ceres maps are expanded once, with Ceres.CompressedTilemapLimit in place of the
        // default limit, and used twice: as the destruction document's views and, unchanged, as
        // the flight floor maps.
        byte[] ceresMaps = Expanded(bus, Ceres.CeresTilemaps, CeresDestructionMapFormat.MapByteCount, CeresDestructionMapFormat.FileName, Ceres.CompressedTilemapLimit);
        // Each byte is one cell value, and view k holds the CellsPerView bytes starting at k ×
        // CellsPerView.
        files.Add(CeresDestructionMapFormat.FileName, Json(new CeresDestructionMapDocument
        {
            Version = CeresDestructionMapFormat.Version,
            Width = CeresDestructionMapFormat.MapWidth,
            Height = CeresDestructionMapFormat.MapHeight,
            Views = [.. ceresMaps.Chunk(CeresDestructionMapFormat.CellsPerView).Select(view => view.Select(tile => (int)tile).ToArray())],
        }));
        files.Add(FlightFloorMaps, ceresMaps);
        // These two are kept at whatever length they expand to, with no cut and no shortfall
        // check.
        files.Add(FlightFloorCharacters, SmCompression.Decompress(bus, Ceres.FlightFloorCharacters, Limit, Limit));
        files.Add(FlightObjectCharacters, SmCompression.Decompress(bus, Ceres.FlightObjectCharacters, Limit, Limit));

        // Flight and reveal actors take Y from the operand a fixed Distance after X's operand,
        // while destruction actors name both operands.
        files.Add(CeresFlightActorLayoutFormat.FileName, Json(new CeresFlightActorLayoutDocument
        {
            Version = CeresFlightActorLayoutFormat.Version,
            Actors = [.. Ceres.RearViewPlacements.Select(actor => new CeresFlightActorPlacement
            {
                Role = actor.Role,
                X = Coordinate(bus, actor.FirstOperand),
                Y = Coordinate(bus, actor.FirstOperand + CinematicPlacementOperands.Distance),
            })],
        }));
        files.Add(CeresDestructionActorLayoutFormat.FileName, Json(new CeresDestructionActorLayoutDocument
        {
            Version = CeresDestructionActorLayoutFormat.Version,
            Actors = [.. Ceres.DestructionPlacements.Select(actor => new CeresDestructionActorPlacement
            {
                Role = actor.Role,
                X = Coordinate(bus, actor.FirstOperand),
                Y = Coordinate(bus, actor.SecondOperand),
            })],
        }));
        files.Add(CeresRevealActorLayoutFormat.FileName, Json(new CeresRevealActorLayoutDocument
        {
            Version = CeresRevealActorLayoutFormat.Version,
            Actors = [.. Ceres.ZebesPlacements.Select(actor => new CeresRevealActorPlacement
            {
                Role = actor.Role,
                X = Coordinate(bus, actor.FirstOperand),
                Y = Coordinate(bus, actor.FirstOperand + CinematicPlacementOperands.Distance),
            })],
        }));

        // Each family's spritemaps are looked up by pose and stored under the frame's name, and
        // LoadForImport matches them back by the same names.
        foreach ((string file, IReadOnlyList<CinematicSpriteFrameDefinition> frames) in SpriteFamilies)
        {
            files.Add(file, Sprites(bus, frames.Select(frame => (frame.Name, frame.Pose))));
        }
        // The destruction sprites have their own document type but the same name-to-parts mapping,
        // which Document and Poses read back.
        files.Add(CeresDestructionSpriteFormat.FileName, Json(new CeresDestructionSpriteDocument
        {
            Version = CeresDestructionSpriteFormat.Version,
            Frames = CeresDestructionSpriteFrameDefinitions.Frames.ToDictionary(frame => frame.Name, frame => Spritemap(bus, frame.Pose), StringComparer.Ordinal),
        }));

        // Every read from the bus comes first, so a failed read leaves no file behind.
        string data = ImportDataDirectory.Of(directory);
        // CreateDirectory does nothing when the folder already exists. CreateNew then throws on
        // any file that is already there, so extracting twice into one directory stops at the
        // first existing file and leaves the files written before it in place.
        Directory.CreateDirectory(data);
        foreach ((string file, byte[] bytes) in files)
        {
            using FileStream stream = new(Path.Combine(data, file), FileMode.CreateNew, FileAccess.Write);
            stream.Write(bytes);
        }
    }

    /// <summary>The runtime cinematic: its backdrop and the two Ceres scenes' actor places.</summary>
    public static Core.Frontend.Intro.Artwork.IntroCinematicArtwork LoadCinematic(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        string data = ImportDataDirectory.Of(directory);
        // Only the palette's backdrop is used at runtime. The flight artwork is read with that
        // backdrop, and the Ceres destruction artwork comes from the two layout files.
        RgbColor backdrop = Read(data, IntroCinematicPaletteFile.FileName, IntroCinematicPaletteFile.Read).Backdrop;
        CeresFlightSourceArtwork flight = Read(data, CeresFlightActorLayoutFormat.FileName, stream => CeresFlightSourceArtwork.Read(backdrop, stream));
        return new Core.Frontend.Intro.Artwork.IntroCinematicArtwork(backdrop, flight.Flight, Destruction(data));
    }

    /// <summary>
    /// Reads from importData as given, not through ImportDataDirectory.Of. Every file must exist,
    /// because Read lets a missing file's exception pass unchanged.
    /// </summary>
    public static ImportIntroCinematicArtwork LoadForImport(string directory, string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        IntroCinematicPalette palette = Read(importData, IntroCinematicPaletteFile.FileName, IntroCinematicPaletteFile.Read);
        CeresFlightPalette flightPalette = Read(importData, FlightPalette, CeresFlightPaletteFile.Read);
        // Characters(0), (1) and (2) follow CharacterSets' order: background, intro object and
        // cinematic object. Each PNG is read back to its listed byte count.
        RoomCharacterAtlas Characters(int set) =>
            Read(importData, CharacterSets[set].File, stream => RoomCharacterAtlasPng.Read(stream, CharacterSets[set].Bytes));
        RoomBackgroundTilemapAtlas Map(string file) =>
            Read(importData, file, stream => RoomBackgroundTilemapAtlas.Load(stream, PageBytes));
        // Frames(n) reads the n-th SpriteFamilies document and compiles its frames by pose, so
        // reordering SpriteFamilies changes which family each index below loads. Index 8 is the
        // Ceres flight family.
        Dictionary<CinematicSpritePose, SpriteComposition> Frames(int family) =>
            Poses(Read(importData, SpriteFamilies[family].File, Document), SpriteFamilies[family].Frames.Select(frame => (frame.Name, frame.Pose)));

        // The pages document holds plain cell arrays. Each array is turned into placements,
        // written as atlas bytes and loaded back, so the pages pass the same atlas load as the
        // files Map reads. A bad cell's error names its index, for example "Opening background
        // cell 5".
        RoomBackgroundTilemapCell[][] pageCells = Read(importData, BackgroundPages,
            stream => JsonAssetDocument.Read<RoomBackgroundTilemapCell[][]>(stream, ArtworkJson.Options, "opening background pages"));
        IReadOnlyList<RoomBackgroundTilemapAtlas> pages = [.. pageCells.Select(cells =>
            RoomBackgroundTilemapAtlas.Load(new MemoryStream(RoomBackgroundTilemapAtlas.Write(
                [.. cells.Select((cell, index) => cell.Placement($"Opening background cell {index}"))])), PageBytes))];
        IntroCinematicLayouts layouts = new(
            pages,
            Map(Portrait),
            Map(InitialNarration),
            Read(importData, IntroFinalLineTilemapFormat.FileName, IntroFinalLineTilemap.Load),
            Read(importData, EyeFrames, IntroEyeTilemapPresentation.Load),
            Read(importData, ZebesRevealArtworkFormat.MapFileName, stream => RoomBackgroundTilemapAtlas.Load(stream, ZebesRevealArtworkFormat.MapByteCount)),
            Read(importData, CeresDestructionMapFormat.FileName, CeresDestructionMaps.Load));

        CeresFlightActorPlacements actors = Read(importData, CeresFlightActorLayoutFormat.FileName, CeresFlightActorLayoutFile.Read);
        CeresFlightCharacters flight = new(
            palette.Backdrop,
            actors,
            Read(importData, FlightFloorCharacters, Bytes),
            Read(importData, FlightFloorMaps, Bytes),
            Read(importData, FlightObjectCharacters, Bytes),
            new CinematicShownFrames(Core.Frontend.Intro.Artwork.CinematicSpriteFamily.CeresFlight, Frames(8)));
        // The Zebes characters have no listed size and are wrapped exactly as read.
        IntroCinematicCharacters characters = new(
            Characters(0),
            Characters(1),
            Characters(2),
            new RoomCharacterAtlas(Read(importData, ZebesRevealArtworkFormat.CharacterFileName, Bytes)),
            flight);
        // Index 1, the next-page arrow, is loaded by its own reader rather than through Frames,
        // even though Extract wrote its document with Sprites like the others.
        IntroCinematicSprites sprites = new(
            new IntroCaretSpritePresentation(Frames(0)),
            Read(importData, IntroNextPageArrowSpriteFormat.FileName, IntroNextPageArrowSpritePresentation.Load),
            new IntroMotherBrainSpritePresentation(Frames(2)),
            new IntroMotherBrainExplosionSpritePresentation(Frames(3)),
            new IntroRinkaSpritePresentation(Frames(4)),
            new IntroEggEffectSpritePresentation(Frames(5)),
            new IntroDiscoveryActorSpritePresentation(Frames(6)),
            new IntroScientistSpritePresentation(Frames(7)),
            new CeresDestructionSpritePresentation(Poses(
                Read(importData, CeresDestructionSpriteFormat.FileName, Document),
                CeresDestructionSpriteFrameDefinitions.Frames.Select(frame => (frame.Name, frame.Pose)))));
        // The destruction artwork is read from importData here, from the same two layout files
        // that LoadCinematic reads.
        IntroCinematicSceneParts parts = new()
        {
            Backdrop = palette.Backdrop,
            CeresFlight = flight,
            CeresDestruction = Destruction(importData),
        };
        return new ImportIntroCinematicArtwork(parts, sprites, layouts, characters, palette, flightPalette);
    }

    /// <summary>
    /// Opens the two files directly rather than through Read, so their errors do not carry the path
    /// that Read adds.
    /// </summary>
    private static CeresDestructionArtwork Destruction(string data)
    {
        using FileStream reveal = File.OpenRead(Path.Combine(data, CeresRevealActorLayoutFormat.FileName));
        using FileStream destruction = File.OpenRead(Path.Combine(data, CeresDestructionActorLayoutFormat.FileName));
        return CeresDestructionArtworkFile.Read(reveal, destruction);
    }

    /// <summary>
    /// Reads the whole file before parsing, so the parser gets a read-only copy it can seek. Only
    /// InvalidDataException is thrown again with the path added; missing files and other exceptions
    /// pass unchanged.
    /// </summary>
    private static T Read<T>(string data, string file, Func<Stream, T> read)
    {
        string path = Path.Combine(data, file);
        try
        {
            return read(new MemoryStream(File.ReadAllBytes(path), writable: false));
        }
        catch (InvalidDataException error)
        {
            throw new InvalidDataException($"Invalid opening cinematic artwork {path}: {error.Message}", error);
        }
    }

    /// <summary>
    /// Copies from the stream's current position to its end; with the fresh stream that Read passes
    /// in, that is the whole file.
    /// </summary>
    private static byte[] Bytes(Stream stream)
    {
        using MemoryStream copy = new();
        stream.CopyTo(copy);
        return copy.ToArray();
    }

    /// <summary>The bound on every compressed source's expansion.</summary>
    private const int Limit = 0x10000;

    /// <summary>A compressed source expanded, refused when it holds fewer bytes than <paramref name="bytes"/>.</summary>
    private static byte[] Expanded(ISnesAddressSpace bus, int source, int bytes, string file, int limit = Limit)
    {
        // The fixed Limit is passed alongside the caller's limit, which defaults to the same
        // bound. A longer expansion is cut to exactly bytes: one that expands to 0x2000 with bytes
        // 0x1C00 keeps its first 0x1C00. A shorter one throws, naming the file and the source as
        // six hex digits.
        byte[] expanded = SmCompression.Decompress(bus, source, Limit, limit);
        return expanded.Length >= bytes
            ? expanded[..bytes]
            : throw new InvalidDataException($"The opening's {file} at ${source:X6} expands to {expanded.Length} bytes, fewer than its {bytes}.");
    }

    private static PaletteRgb5[] Palette(ISnesAddressSpace bus, int source)
    {
        // Reads 512 bytes as 256 little-endian words, with colour i at bytes 2i and 2i+1, so
        // colour 3 is bytes 6 and 7.
        byte[] words = bus.ReadFixedBank(source, 2 * Colours);
        return [.. Enumerable.Range(0, Colours).Select(index =>
            PaletteRgb5.From(ColourWordCodec.FromWord(BinaryPrimitives.ReadUInt16LittleEndian(words.AsSpan(2 * index)))))];
    }

    /// <summary>A signed screen coordinate, the immediate operand at <paramref name="operand"/> in the placement bank.</summary>
    private static int Coordinate(ISnesAddressSpace bus, int operand) =>
        (short)bus.ReadWordFixedBank(Ceres.PlacementBank | operand);

    /// <summary>
    /// Pairs bytes into little-endian words and drops an odd trailing byte. Bytes 0x34 and 0x12
    /// give 0x1234; the shift binds before the OR, so the second byte lands in bits 8 to 15.
    /// </summary>
    private static RoomBackgroundTilemapCell[] Cells(ReadOnlySpan<byte> words)
    {
        RoomBackgroundTilemapCell[] cells = new RoomBackgroundTilemapCell[words.Length / 2];
        for (int index = 0; index < cells.Length; index++)
        {
            cells[index] = RoomBackgroundTilemapCell.Of(BackgroundTileWords.ToTile(words[2 * index] | words[2 * index + 1] << 8));
        }
        return cells;
    }

    /// <summary>
    /// Decodes words the same way as Cells, but writes the tiles in atlas binary form instead of
    /// JSON cells.
    /// </summary>
    private static byte[] Tilemap(byte[] words)
    {
        BackgroundTile[] tiles = new BackgroundTile[words.Length / 2];
        for (int index = 0; index < tiles.Length; index++)
        {
            tiles[index] = BackgroundTileWords.ToTile(words[2 * index] | words[2 * index + 1] << 8);
        }
        return RoomBackgroundTilemapAtlas.Write(tiles);
    }

    private static byte[] Png(byte[] characters)
    {
        // At 32 bytes per 4bpp tile, the intro object set's 7168 bytes make 224 tiles, laid 32 to
        // a row. A set of fewer than 32 tiles is laid out in a single row.
        int tiles = characters.Length / SnesGraphics.BytesPerPlanarTile(4);
        // The columns match RoomCharacterAtlasPng.Read's, so the picture reads back whole.
        byte[] pixels = SnesGraphics.DecodePlanarTiles(characters, 4, Math.Min(32, tiles), out Extent16<ImagePixels> size);
        using MemoryStream png = new();
        // The PNG gets a 16-entry diagnostic palette, so it keeps colour indices rather than the
        // game's colours.
        IndexedPng.Write(png, size, pixels, SnesGraphics.DiagnosticPalette(16));
        return png.ToArray();
    }

    private static byte[] Json<T>(T document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<T>(ArtworkJson.Options));

    /// <summary>A family's document: each frame's spritemap parts.</summary>
    private static byte[] Sprites(ISnesAddressSpace bus, IEnumerable<(string Name, CinematicSpritePose Pose)> frames) =>
        Json(new IntroRinkaSpriteDocument
        {
            Version = SpriteVersion,
            Frames = frames.ToDictionary(frame => frame.Name, frame => Spritemap(bus, frame.Pose), StringComparer.Ordinal),
        });

    /// <summary>
    /// Builds a 24-bit address with the spritemap bank in bits 16 to 23 and the pose's offset below
    /// it, so every family's spritemaps are read from that one bank.
    /// </summary>
    private static SpriteVisualPart[] Spritemap(ISnesAddressSpace bus, CinematicSpritePose pose) =>
        MenuSpriteExtractor.ReadAt(bus, IntroSource.SpritemapBank << 16 | CinematicSpritemapSources.Of(pose));

    /// <summary>
    /// Every family document is read as the same IntroRinkaSpriteDocument shape that Sprites
    /// writes, and a document with no frames is refused.
    /// </summary>
    private static Dictionary<string, SpriteVisualPart[]> Document(Stream stream)
    {
        IntroRinkaSpriteDocument document = JsonAssetDocument.Read<IntroRinkaSpriteDocument>(stream, ArtworkJson.Options, "opening sprites");
        return document.Frames is not null
            ? document.Frames
            : throw new InvalidDataException("Opening sprites need their frames.");
    }

    /// <summary>
    /// Maps each definition's pose to its named frame, compiled. A missing or null frame throws,
    /// two definitions with the same pose make ToDictionary throw, and frames that no definition
    /// names are ignored.
    /// </summary>
    private static Dictionary<CinematicSpritePose, SpriteComposition> Poses(Dictionary<string, SpriteVisualPart[]> frames, IEnumerable<(string Name, CinematicSpritePose Pose)> definitions) =>
        definitions.ToDictionary(definition => definition.Pose, definition =>
            frames.TryGetValue(definition.Name, out SpriteVisualPart[]? parts) && parts is not null
                ? IntroCinematicSpriteCompiler.Compile(parts, definition.Name)
                : throw new InvalidDataException($"Opening sprite frame {definition.Name} is missing."));
}

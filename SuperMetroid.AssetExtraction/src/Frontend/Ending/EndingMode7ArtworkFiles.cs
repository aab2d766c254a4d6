/*
 * Turns the ending's compressed Mode 7 data into a JSON map and an indexed PNG for each floor
 * scene, plus a map and a picture for the reward icon, all written to the import data directory,
 * and reads them back for import. Extract splits the icon's interleaved bytes into its two files.
 * LoadForImport validates each file, re-encodes the pictures and rebuilds the interleaved words.
 * File names, sizes and the map version must match on both sides.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Compression;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using Source = SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// Extracts the ending's Mode 7 floors into the component's import data, and loads them back: each
/// floor scene's 128×64 map and 256 characters, and the reward icon's screen, which the cartridge
/// keeps as Mode 7 VRAM words (the map in each word's low byte, the characters' pixels in its high
/// byte).
/// </summary>
public static partial class EndingMode7ArtworkFiles
{
    /// <summary>
    /// A floor map is 128 × 64 = 8192 tile bytes; the icon has 128 × 128 = 16384 cells, so its
    /// words take 32768 bytes.
    /// </summary>
    private const int MapWidth = 128;
    private const int MapHeight = 64;
    private const int IconCells = 128 * 128;
    private const int PictureSide = 128;
    private const int TileSide = 8;

    /// <summary>
    /// File names embed the enum member's name, so renaming an EndingFloorSceneId member changes
    /// both the file Extract writes and the one LoadForImport looks for.
    /// </summary>
    private static string MapFile(EndingFloorSceneId scene) => $"ending-mode7-{scene}-map.json";
    private static string CharactersFile(EndingFloorSceneId scene) => $"ending-mode7-{scene}-characters.png";
    private const string IconMapFile = "ending-mode7-reward-icon-map.json";
    private const string IconCharactersFile = "ending-mode7-reward-icon-characters.png";

    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        Dictionary<string, byte[]> files = new(StringComparer.Ordinal);
        // Every scene the enum lists is extracted; a map keeps only its first 8192 expanded bytes,
        // and the characters keep their first FloorBytes.
        foreach (EndingFloorSceneId scene in Enum.GetValues<EndingFloorSceneId>())
        {
            EndingFloorSources sources = EndingArtworkSources.Floor(scene);
            byte[] map = Expanded(bus, sources.PackedMap, MapWidth * MapHeight, $"{scene} map");
            files.Add(MapFile(scene), Map(MapWidth, MapHeight, map));
            files.Add(CharactersFile(scene), Picture(Expanded(bus, sources.Characters, EndingArtworkExtentDefinitions.FloorBytes, $"{scene} characters")));
        }

        // The reward icon: VRAM words, a map byte and a character pixel each.
        byte[] icon = Expanded(bus, Source.Artwork.PostCreditsFloorCharacters, 2 * IconCells, "reward icon");
        // Even bytes form the icon's map and odd bytes its character pixels; cell 5 reads bytes 10
        // and 11.
        files.Add(IconMapFile, Map(PictureSide, PictureSide, [.. Enumerable.Range(0, IconCells).Select(cell => icon[2 * cell])]));
        files.Add(IconCharactersFile, Picture([.. Enumerable.Range(0, IconCells).Select(cell => icon[2 * cell + 1])]));

        // Every read from the bus comes first, so a failed read leaves no file behind.
        string data = ImportDataDirectory.Of(directory);
        Directory.CreateDirectory(data);
        // FileMode.CreateNew throws when the file already exists, so a second extraction into the
        // same directory fails instead of overwriting.
        foreach ((string file, byte[] bytes) in files)
        {
            using FileStream stream = new(Path.Combine(data, file), FileMode.CreateNew, FileAccess.Write);
            stream.Write(bytes);
        }
    }

    public static EndingFloorCharacters LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        // Reads the whole file into a read-only memory stream and prefixes any
        // InvalidDataException with the path; other errors, such as a missing file, pass through
        // unchanged.
        T Read<T>(string file, Func<Stream, T> read)
        {
            string path = Path.Combine(importData, file);
            try
            {
                return read(new MemoryStream(File.ReadAllBytes(path), writable: false));
            }
            catch (InvalidDataException error)
            {
                throw new InvalidDataException($"Invalid ending Mode 7 artwork {path}: {error.Message}", error);
            }
        }

        // The characters read runs inside the map read's try block, so a bad characters file gives
        // an error that names its own path and is then wrapped again with the map's path.
        EndingFloorSceneCharacters Scene(EndingFloorSceneId scene) => Read(MapFile(scene), map =>
            Read(CharactersFile(scene), characters => EndingFloorSceneCharacters.Read(map, characters)));

        byte[] iconMap = Read(IconMapFile, stream =>
        {
            EndingFloorMapDocument document = JsonAssetDocument.Read<EndingFloorMapDocument>(stream, ArtworkJson.Options, "reward icon map");
            // A null Tiles makes the length test true, so the later uses never see null. The cast
            // to uint turns a negative index such as −1 into a huge value, so one test refuses
            // both ends of the range.
            if (document.Version != 1 || document.Width != PictureSide || document.Height != PictureSide
                || document.Tiles?.Length != IconCells || document.Tiles.Any(tile => (uint)tile > 0xFF))
            {
                throw new InvalidDataException("The reward icon map requires 128x128 eight-bit tile indexes.");
            }
            return document.Tiles.Select(tile => (byte)tile).ToArray();
        });
        byte[] iconPixels = Read(IconCharactersFile, stream =>
        {
            IndexedPngImage image = IndexedPng.Read(stream, new Extent16<ImagePixels>(PictureSide, PictureSide));
            // The loop below reads one encoded byte per cell from this result, 16384 in all.
            return SnesMode7TileEncoder.Encode(image.Pixels, image.Size);
        });
        // Rebuilds the VRAM words in the layout Extract split, with the map byte low and the pixel
        // byte high.
        byte[] words = new byte[2 * IconCells];
        for (int cell = 0; cell < IconCells; cell++)
        {
            words[2 * cell] = iconMap[cell];
            words[2 * cell + 1] = iconPixels[cell];
        }

        // Only these three scenes are loaded, in the order the EndingFloorCharacters constructor
        // takes them.
        return new EndingFloorCharacters(
            Scene(EndingFloorSceneId.SideCloudEscape),
            Scene(EndingFloorSceneId.TopAndBottomCloudEscape),
            Scene(EndingFloorSceneId.PlanetExplosion),
            new EndingRewardIconCharacters(iconMap, words));
    }

    private static byte[] Expanded(ISnesAddressSpace bus, int source, int bytes, string what)
    {
        // Decompresses with the shared limit, then keeps the first bytes: a longer expansion is
        // cut and a shorter one refused. For example, the icon needs 32768 bytes.
        byte[] expanded = SmCompression.Decompress(bus, source, Source.Artwork.DecompressionLimit, Source.Artwork.DecompressionLimit);
        return expanded.Length >= bytes
            ? expanded[..bytes]
            : throw new InvalidDataException($"The ending's Mode 7 {what} at ${source:X6} expands to {expanded.Length} bytes, fewer than its {bytes}.");
    }

    private static byte[] Map(int width, int height, byte[] tiles)
    {
        using MemoryStream json = new();
        // The tiles are widened to ints, so the document holds plain numbers that LoadForImport
        // checks against 0–255.
        EndingFloorSceneCharacters.WriteMap(json, new EndingFloorMapDocument
        {
            Version = 1,
            Width = width,
            Height = height,
            Tiles = [.. tiles.Select(tile => (int)tile)],
        });
        return json.ToArray();
    }

    /// <summary>256 Mode 7 characters, 64 bytes each, as a 128×128 picture of 256 indexed colours, sixteen characters a row.</summary>
    private static byte[] Picture(byte[] characters)
    {
        byte[] pixels = new byte[PictureSide * PictureSide];
        for (int index = 0; index < pixels.Length; index++)
        {
            // Character bytes are linear 8×8 tiles. Index 1097 is tile 17, row 1, column 1, and
            // lands at picture row 9, column 9, which is pixel 1161.
            int tile = index / 64, y = index % 64 / TileSide, x = index % TileSide;
            pixels[(tile / 16 * TileSide + y) * PictureSide + tile % 16 * TileSide + x] = characters[index];
        }
        using MemoryStream png = new();
        IndexedPng.Write(png, new Extent16<ImagePixels>(PictureSide, PictureSide), pixels, SnesGraphics.DiagnosticPalette(256));
        return png.ToArray();
    }
}

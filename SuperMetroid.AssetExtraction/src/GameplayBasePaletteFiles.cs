/*
 * Reads two palettes from the cartridge address space and saves them as a version-1 JSON document.
 * The file is later loaded back, with each colour checked, into a GameplayBasePalette. Palettes
 * are read as 16-bit colour words by ReadColors and checked by Compile, on extraction and on load
 * alike. RoomLoadSpriteColours reads the same two palettes straight from the bus and merges them
 * into one 128-colour sprite block, with no file in between. GameplayStartingColours holds four
 * colour arrays of fixed length and exposes them as read-only spans.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction;

public static partial class GameplayBasePaletteFiles
{
    /// <summary>
    /// Index where the upper half of the 256-colour initial palette begins, so
    /// RoomLoadSpriteColours keeps entries 128 to 255.
    /// </summary>
    private const int FirstSpriteColour = 128;

    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus, nameof(bus));
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);

        string root = ImportDataDirectory.Of(directory);
        Directory.CreateDirectory(root);
        // Version 1 and the counts 256 and 16 are the values Read and Compile demand, so a file
        // written here passes LoadForImport.
        GameplayBasePaletteDocument document = new(
            1,
            ReadColors(bus, 0x9A8000, 256),
            ReadColors(bus, 0x9AFC00, 16));
        File.WriteAllBytes(Path.Combine(root, "gameplay-base-palettes.json"), Write(document));
    }

    public static GameplayBasePalette LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        string path = Path.Combine(importData, "gameplay-base-palettes.json");
        try
        {
            // Only InvalidDataException is rewrapped with the path added; I/O errors such as a
            // missing file pass up unchanged.
            return Read(new MemoryStream(File.ReadAllBytes(path), false));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException($"Invalid gameplay base palette {path}: {exception.Message}", exception);
        }
    }

    internal static GameplayBasePalette Read(Stream json)
    {
        GameplayBasePaletteDocument document = JsonAssetDocument.Read<GameplayBasePaletteDocument>(
            json,
            GameplayBasePaletteFormat.JsonOptions,
            "gameplay base palette");
        // A version other than 1 is rejected before either palette is examined.
        if (document.Version != 1)
        {
            throw new InvalidDataException("Gameplay base palette has an unsupported version.");
        }
        RgbColor[] initial = Compile(document.Initial, 256, "initial");
        RgbColor[] commonSprites = Compile(document.CommonSprites, 16, "commonSprites");
        return new GameplayBasePalette(GameplayColourImage.Decode(initial), commonSprites);
    }

    internal static byte[] Write(GameplayBasePaletteDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info(GameplayBasePaletteFormat.JsonOptions));

    private static RgbColor[] Compile(
        PaletteRgb5[]? source, int expected, string name)
    {
        // A missing array and one of the wrong length are both rejected, so callers can index 0 to
        // expected-1 freely.
        if (source is null || source.Length != expected)
        {
            throw new InvalidDataException(
                $"Gameplay {name} palette requires {expected} RGB5 colors.");
        }
        RgbColor[] result = new RgbColor[expected];
        for (int index = 0; index < expected; index++)
        {
            PaletteRgb5 color = source[index]
                ?? throw new InvalidDataException(
                    $"Gameplay {name} color {index} is null.");
            // Casting to uint turns a negative channel into a huge value, so one comparison
            // rejects anything outside 0 to 31; for example -1 becomes 4294967295.
            if ((uint)color.Red > 31 || (uint)color.Green > 31 || (uint)color.Blue > 31)
            {
                throw new InvalidDataException(
                    $"Gameplay {name} color {index} exceeds RGB5.");
            }
            result[index] = color.ToRgbColor();
        }
        return result;
    }

    internal static RgbColor[] RoomLoadSpriteColours(ISnesAddressSpace bus)
    {
        // Builds the same document as Extract and runs it through Compile, so colours read from
        // the bus get the same checks as ones loaded from the file.
        GameplayBasePaletteDocument document = new(
            1,
            ReadColors(bus, 0x9A8000, 256),
            ReadColors(bus, 0x9AFC00, 16));
        RgbColor[] initial = Compile(document.Initial, 256, "initial");
        int firstSprite = FirstSpriteColour;
        // Copies entries 128 to 255, which gives 128 colours, the length GameplayStartingColours
        // requires for its sprite colours.
        RgbColor[] result = initial.AsSpan(firstSprite, 256 - firstSprite).ToArray();
        // Overwrites the first 16 entries. result[0..15] become the common sprite colours, and
        // result[16..127] stay as initial[144..255].
        Compile(document.CommonSprites, 16, "commonSprites").CopyTo(result, 0);
        return result;
    }

    private static PaletteRgb5[] ReadColors(
        ISnesAddressSpace bus, int address, int count)
    {
        PaletteRgb5[] result = new PaletteRgb5[count];
        for (int index = 0; index < count; index++)
        {
            // Each colour is a two-byte word, so index 3 is read at address + 6; the codec
            // discards the word's top bit.
            int raw = CartridgeWordReads.ReadCartridgeWord(bus, address + index * 2);
            result[index] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(raw));
        }
        return result;
    }
}

public sealed partial class GameplayStartingColours
{
    private readonly RgbColor[] spriteColours;
    private readonly RgbColor[] samusSuit;
    private readonly RgbColor[] samusBeams;
    private readonly RgbColor[] enemyProjectiles;

    internal GameplayStartingColours(
        RgbColor[] spriteColours,
        RgbColor[] samusSuit,
        RgbColor[] samusBeams,
        RgbColor[] enemyProjectiles)
    {
        // The arrays are stored by reference after these length checks, so changes the caller
        // makes later show through the spans.
        Ensure.LengthEqual<RgbColor>(spriteColours, 128, nameof(spriteColours));
        Ensure.LengthEqual<RgbColor>(samusSuit, 16, nameof(samusSuit));
        Ensure.LengthEqual<RgbColor>(samusBeams, 16, nameof(samusBeams));
        Ensure.LengthEqual<RgbColor>(enemyProjectiles, 16, nameof(enemyProjectiles));
        this.spriteColours = spriteColours;
        this.samusSuit = samusSuit;
        this.samusBeams = samusBeams;
        this.enemyProjectiles = enemyProjectiles;
    }

    public ReadOnlySpan<RgbColor> SpriteColours => spriteColours;
    public ReadOnlySpan<RgbColor> SamusSuit => samusSuit;
    public ReadOnlySpan<RgbColor> SamusBeams => samusBeams;
    public ReadOnlySpan<RgbColor> EnemyProjectiles => enemyProjectiles;
}

/*
 * Builds the ending floor's Mode-7 artwork from an editable pair: a JSON map of 128x64 tile
 * indexes and a 128x128 indexed PNG of characters. Read checks the map through ReadMap, then
 * encodes the PNG into native tile bytes. WriteMap serializes a map document with the same JSON
 * options that ReadMap reads with.
 */
using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>A complete Mode-7 tilemap and its PNG-sourced native 8x8 character set.</summary>
[StateGraph(GenerateRegistration = true)]
public sealed partial class EndingFloorSceneCharacters : EndingFloorSceneArtwork
{
    /// <summary>
    /// The base receives a tile count taken from the byte length at 64 bytes per tile, so the 16384
    /// bytes that Read accepts give 256 tiles.
    /// </summary>
    private EndingFloorSceneCharacters(byte[] map, byte[] characters)
        : base(map, characters.Length / 64)
    {
        Characters = characters;
    }

    /// <summary>Native SNES Mode-7 character bytes, 256 tiles.</summary>
    public ReadOnlyMemory<byte> Characters { get; }

    /// <summary>Reads the rearrangeable editing form, preserving the same complete source.</summary>
    public static EndingFloorSceneCharacters Read(Stream mapJson, Stream charactersPng)
    {
        Ensure.NotNull(mapJson);
        Ensure.NotNull(charactersPng);

        // ReadMap has already rejected any index outside 0-255, so the checked byte cast cannot
        // overflow here.
        var map = ReadMapCells(mapJson).Select(tile => checked((byte)tile)).ToArray();
        var image = IndexedPng.Read(charactersPng, new(128, 128));
        // The palette must hold exactly 256 entries, one for each possible eight-bit pixel index.
        if (image.Colours.Length != 256)
            throw new InvalidDataException("Ending Mode-7 characters require a 256-color indexed PNG.");

        var characters = SnesMode7TileEncoder.Encode(image.Pixels, image.Size);
        // At one byte per pixel, 128x128 pixels make 16384 bytes.
        if (characters.Length != 16384)
            throw new InvalidDataException("Ending Mode-7 PNG has the wrong native transfer length.");
        return new(map, characters);
    }

    /// <summary>Reads only the tile indexes of the map required by the composite image edit.</summary>
    internal static int[] ReadMapCells(Stream mapJson)
        => ReadMap(Ensure.NotNull(mapJson)).Tiles.ToArray();

    public static void WriteMap(Stream json, EndingFloorMapDocument document)
    {
        Ensure.NotNull(json);

        json.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<EndingFloorMapDocument>(ArtworkJson.Options)));
    }

    private static EndingFloorMapDocument ReadMap(Stream json)
    {
        EndingFloorMapDocument document;
        try
        {
            // A JSON null and any parse failure both surface as InvalidDataException, so callers
            // handle one exception type for bad map data.
            document = JsonSerializer.Deserialize(json, AssetExtractionJson.Info<EndingFloorMapDocument>(ArtworkJson.Options))
                ?? throw new InvalidDataException("Ending Mode-7 map JSON is null.");
        }
        catch (JsonException exception)
        {
            throw new InvalidDataException("Invalid ending Mode-7 map JSON.", exception);
        }

        // A missing Tiles array fails the 8192 test through the null-conditional. The uint cast
        // turns a negative index such as -1 into a huge value, so it is rejected along with values
        // above 255.
        if (document.Version != 1 || document.Width != 128 || document.Height != 64 ||
            document.Tiles?.Length != 8192 || document.Tiles.Length != document.Width * document.Height ||
            document.Tiles.Any(tile => (uint)tile > 0xff))
            throw new InvalidDataException("Ending Mode-7 map requires 128x64 ordered eight-bit tile indexes.");

        return document;
    }
}

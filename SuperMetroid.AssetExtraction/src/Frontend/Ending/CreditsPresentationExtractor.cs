/*
 * Decompresses the credits tilemap from the cartridge bus and checks that it expanded to exactly
 * the expected size. Its bytes are then packed into 16-bit tilemap words, and the words are
 * serialised with the version as UTF-8 JSON.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Compression;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.Core;
using Source = SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>Expands the credits tilemap from the cartridge into the staff credits document.</summary>
public static partial class CreditsPresentationExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        byte[] tilemap = SmCompression.Decompress(bus, Source.Credits.Tilemap, Source.Credits.TilemapBytes, Source.Artwork.DecompressionLimit);
        // An exact match is required, so both a short and an overlong expansion are refused before
        // any word is built.
        if (tilemap.Length != Source.Credits.TilemapBytes)
        {
            throw new InvalidDataException($"The credits tilemap expands to {tilemap.Length} bytes, not {Source.Credits.TilemapBytes}.");
        }

        ushort[] words = new ushort[tilemap.Length / 2];
        for (int index = 0; index < words.Length; index++)
        {
            // Words are little-endian: the bytes 0x34 then 0x12 give 0x1234. The shift binds
            // tighter than the OR, so the high byte is moved up before the two are joined.
            words[index] = (ushort)(tilemap[2 * index] | tilemap[2 * index + 1] << 8);
        }

        CreditsPresentationDocument document = new() { Version = CreditsPresentation.Version, Tilemap = words };
        return JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<CreditsPresentationDocument>(ArtworkJson.Options));
    }
}

/*
 * Reads a fixed number of bytes from the cartridge and decodes them as 4-bitplane tiles into one
 * index per pixel. The result is encoded as an indexed PNG whose bytes are returned. The identity
 * argument is only checked for being non-blank.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction;

internal static partial class IndexedTilePageExtractor
{
    internal static byte[] Extract(
        ISnesAddressSpace bus, int sourceAddress, int byteCount, string identity)
    {
        Ensure.NotNull(bus, nameof(bus));
        ArgumentException.ThrowIfNullOrWhiteSpace(identity);
        // The byte count is validated before any cartridge read happens.
        RoomCharacterAtlasFormat.ValidateTileCount(byteCount);
        byte[] source = RomDataReader.ReadFixedBank(bus, sourceAddress, byteCount);
        // Four bitplanes over 8×8 pixels take 32 bytes per tile (64 pixels × 4 bits ÷ 8).
        byte[] indexed = SnesGraphics.DecodePlanarTiles(
            source, 4, 32, out Extent16<ImagePixels> extent);
        using MemoryStream png = new();
        IndexedPng.Write(
            png, extent, indexed, SnesGraphics.DiagnosticPalette(16));
        return png.ToArray();
    }
}

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>
/// Reads the room-FX block animations' pictures from the cartridge, segment after segment in atlas
/// order, into the indexed PNG strip that <see cref="RoomFxBlockAnimationAtlasPng"/> reads back.
/// </summary>
public static partial class RoomFxBlockAnimationAtlasExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        byte[] characters = RoomFxBlockAnimationAtlasFile.Segments
            .SelectMany(segment => RomDataReader.ReadFixedBank(bus, RoomFxBlockAnimationSources.Of(segment), segment.ByteCount))
            .ToArray();
        // 3616 bytes of 2bpp characters make the single row of 226 tiles.
        byte[] pixels = SnesGraphics.DecodePlanarTiles(characters, RoomFxBlockAnimationAtlasFile.BitsPerPixel,
            RoomFxBlockAnimationAtlasFormat.TileCount, out var size);
        using MemoryStream output = new();
        // Only the pixel indexes matter here, so the image uses a diagnostic palette.
        IndexedPng.Write(output, size, pixels, SnesGraphics.DiagnosticPalette(RoomFxBlockAnimationAtlasFile.ColorCount));
        return output.ToArray();
    }
}

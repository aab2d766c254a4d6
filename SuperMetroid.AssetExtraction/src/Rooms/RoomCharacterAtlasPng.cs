/*
 * Turns a room character PNG back into native 4bpp tile bytes, reversing the layout the extractor
 * writes, and rejects any artwork drawn in the padding tiles.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Decodes a room character-graphics PNG back to its native 4bpp 8x8 byte image.</summary>
public static partial class RoomCharacterAtlasPng {
    public static RoomCharacterAtlas Read(Stream png, int nativeByteCount) {
        int tileCount = RoomCharacterAtlasFormat.ValidateTileCount(nativeByteCount);
        int columns = Math.Min(32, tileCount);
        // For example, 40 tiles gives columns = 32 and rows = (40 + 31) / 32 = 2, so the PNG must
        // be 256x16 and tiles 40 to 63 are padding.
        int rows = (tileCount + columns - 1) / columns;
        IndexedPngImage image = IndexedPng.Read(png, checked(new Extent16<ImagePixels>((ushort)(columns * 8), (ushort)(rows * 8))));
        // Every pixel in a padding tile must be index 0, because those tiles are dropped and any
        // artwork in them would be lost.
        for (int tile = tileCount; tile < columns * rows; tile++) {
            int tileX = tile % columns * 8;
            int tileY = tile / columns * 8;
            for (int y = 0; y < 8; y++) {
                for (int x = 0; x < 8; x++) {
                    if (image.Pixels[(tileY + y) * image.Size.X + tileX + x] != 0) {
                        throw new InvalidDataException($"Room atlas has artwork in unused tile {tile}.");
                    }
                }
            }
        }
        // The encoder converts the whole grid, including the padding, so the output is cut back to
        // nativeByteCount.
        return new RoomCharacterAtlas(SnesPlanarTileEncoder.Encode(image.Pixels, image.Size, 4).AsSpan(0, nativeByteCount).ToArray());
    }
}

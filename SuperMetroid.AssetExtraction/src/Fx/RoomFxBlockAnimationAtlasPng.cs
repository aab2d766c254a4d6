using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>External PNG bytes and canonical room-FX atlas coordinates.</summary>
public static partial class RoomFxBlockAnimationAtlasPng
{
    /// <summary>Read the proper atlas and convert its 2bpp indices to canonical SNES CHR.</summary>
    public static RoomFxBlockAnimationAtlas Read(Stream png)
    {
        Ensure.NotNull(png);
        // The atlas must be exactly 1808 by 8 pixels, a single row of 226 tiles of 8x8 pixels.
        IndexedPngImage image = IndexedPng.Read(png, new Extent16<ImagePixels>(1808, 8));
        // At 2 bits per pixel each tile takes 16 bytes, so the atlas holds 226 * 16 = 3616 bytes.
        return new(SnesPlanarTileEncoder.Encode(image.Pixels, image.Size, 2));
    }
}

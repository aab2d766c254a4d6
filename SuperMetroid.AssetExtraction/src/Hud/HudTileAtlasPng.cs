using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// Converts a <c>hud-tiles.png</c> into the SNES planar 2bpp bytes <see cref="HudTileAtlas"/> holds.
/// </summary>
public static partial class HudTileAtlasPng
{
    /// <summary>
    /// Reads one <c>hud-tiles.png</c>.
    /// </summary>
    /// <param name="png">A four-colour indexed PNG of exactly 256x64 pixels.</param>
    public static HudTileAtlas Read(Stream png)
    {
        IndexedPngImage image = IndexedPng.Read(png, new Extent16<ImagePixels>(256, 64));

        // Sized to ByteCount (8192), twice the 4096 bytes a 256x64 image encodes to at 2bpp
        // (256*64*2/8), so the upper half stays zero.
        byte[] bytes = new byte[HudTileAtlasFormat.ByteCount];
        SnesPlanarTileEncoder
            .Encode(image.Pixels, image.Size, 2)
            .CopyTo(bytes, 0);
        return new HudTileAtlas(bytes);
    }
}

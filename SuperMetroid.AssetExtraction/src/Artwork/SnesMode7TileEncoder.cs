namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// SNES Mode 7 tile encoder.
///
/// Rearranges row-major pixels, one byte per pixel, into consecutive 8x8 tiles.
/// </summary>
public static partial class SnesMode7TileEncoder
{
    /// <summary>Rearranges row-major pixels into consecutive 8x8 Mode 7 tiles, one byte per pixel.</summary>
    public static byte[] Encode(ReadOnlySpan<byte> pixels, SuperMetroid.Core.Spatial.Extent16<SuperMetroid.Core.Spatial.ImagePixels> size)
    {
        int width = size.X, height = size.Y;
        // Partial tiles are rejected, and a length mismatch would misplace or miss pixels.
        if (width <= 0 || height <= 0 || width % 8 != 0 || height % 8 != 0 || pixels.Length != size.Area)
        {
            throw new ArgumentException("Mode 7 artwork requires complete 8x8 tiles.");
        }
        int tilesWide = width / 8;
        byte[] output = new byte[pixels.Length];
        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                int tile = y / 8 * tilesWide + x / 8;
                // Each tile is 64 contiguous bytes. With width 16, pixel (9,10) is in tile 1*2+1=3
                // and lands at 3*64+2*8+1=209.
                output[tile * 64 + (y % 8) * 8 + x % 8] = pixels[y * width + x];
            }
        }
        return output;
    }
}

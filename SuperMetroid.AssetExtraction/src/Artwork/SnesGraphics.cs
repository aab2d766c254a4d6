using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Decodes SNES planar 8x8 characters into row-major colour indices. A character holds its rows as
/// pairs of bitplane bytes (planes 0 and 1 for the first 16 bytes, planes 2 and 3 for the next 16 at
/// 4bpp, and so on), the leftmost pixel in bit 7.
/// </summary>
public static partial class SnesGraphics
{
    public const int TileSide = 8;
    public const int BytesPerPlanarTile4bpp = 32;

    /// <summary>Bytes one character takes at <paramref name="bitsPerPixel"/>: 16 at 2bpp, 32 at 4bpp.</summary>
    public static int BytesPerPlanarTile(int bitsPerPixel) => TileSide * bitsPerPixel;

    /// <summary>
    /// Lays the characters of <paramref name="planar"/> out <paramref name="tilesPerRow"/> to a row;
    /// a short last row is left at index 0. 256 bytes of 4bpp characters at 8 per row give a 64x8
    /// picture.
    /// </summary>
    public static byte[] DecodePlanarTiles(ReadOnlySpan<byte> planar, int bitsPerPixel, int tilesPerRow, out Extent16<ImagePixels> size)
    {
        if (bitsPerPixel is not (2 or 4 or 8)) throw new ArgumentOutOfRangeException(nameof(bitsPerPixel));
        ArgumentOutOfRangeException.ThrowIfNegativeOrZero(tilesPerRow);
        int tileBytes = BytesPerPlanarTile(bitsPerPixel);
        if (planar.Length == 0 || planar.Length % tileBytes != 0)
            throw new ArgumentException($"{planar.Length} bytes are not whole {bitsPerPixel}bpp characters.", nameof(planar));
        int tiles = planar.Length / tileBytes;
        int rows = (tiles + tilesPerRow - 1) / tilesPerRow;
        size = new Extent16<ImagePixels>(tilesPerRow * TileSide, rows * TileSide);
        int width = size.X;
        var pixels = new byte[size.Area];
        for (int tile = 0; tile < tiles; tile++)
        {
            ReadOnlySpan<byte> character = planar.Slice(tile * tileBytes, tileBytes);
            int left = tile % tilesPerRow * TileSide, top = tile / tilesPerRow * TileSide;
            for (int y = 0; y < TileSide; y++)
                for (int x = 0; x < TileSide; x++)
                    pixels[(top + y) * width + left + x] = (byte)PixelOf(character, bitsPerPixel, x, y);
        }
        return pixels;
    }

    /// <summary>
    /// A grey ramp of <paramref name="colours"/> entries for pictures whose pixel values are only
    /// indices: index 0 is transparent black, the last index white.
    /// </summary>
    public static RgbaPixel[] DiagnosticPalette(int colours)
    {
        if (colours is < 2 or > 256) throw new ArgumentOutOfRangeException(nameof(colours));
        var palette = new RgbaPixel[colours];
        for (int index = 0; index < colours; index++)
        {
            byte level = (byte)(index * 255 / (colours - 1));
            palette[index] = new RgbaPixel(level, level, level, index == 0 ? (byte)0 : (byte)255);
        }
        return palette;
    }

    /// <summary>The colour index of pixel (x, y) of one planar character.</summary>
    internal static int PixelOf(ReadOnlySpan<byte> character, int bitsPerPixel, int x, int y)
    {
        int value = 0;
        for (int plane = 0; plane < bitsPerPixel; plane++)
        {
            // Planes come in pairs: pair p's 16 bytes hold row y at 2y (even plane) and 2y + 1.
            int at = plane / 2 * 16 + y * 2 + (plane & 1);
            value |= ((character[at] >> (7 - x)) & 1) << plane;
        }
        return value;
    }
}

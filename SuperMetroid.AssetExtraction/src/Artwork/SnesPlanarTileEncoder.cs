using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Encodes row-major colour indices back into SNES planar 8x8 characters, the inverse of
/// <see cref="SnesGraphics.DecodePlanarTiles"/>: characters in row-major order across the picture.
/// </summary>
public static partial class SnesPlanarTileEncoder
{
    /// <summary>Encodes a picture of whole characters whose indices fit <paramref name="bitsPerPixel"/>.</summary>
    public static byte[] Encode(ReadOnlySpan<byte> pixels, Extent16<ImagePixels> size, int bitsPerPixel)
    {
        RequireEncodable(pixels, size, bitsPerPixel);
        int tileBytes = SnesGraphics.BytesPerPlanarTile(bitsPerPixel);
        int tilesWide = size.X / SnesGraphics.TileSide;
        int tiles = tilesWide * (size.Y / SnesGraphics.TileSide);
        var planar = new byte[tiles * tileBytes];
        for (int tile = 0; tile < tiles; tile++)
        {
            Span<byte> character = planar.AsSpan(tile * tileBytes, tileBytes);
            int left = tile % tilesWide * SnesGraphics.TileSide, top = tile / tilesWide * SnesGraphics.TileSide;
            for (int y = 0; y < SnesGraphics.TileSide; y++)
                for (int x = 0; x < SnesGraphics.TileSide; x++)
                {
                    int value = pixels[(top + y) * size.X + left + x];
                    for (int plane = 0; plane < bitsPerPixel; plane++)
                        if ((value >> plane & 1) != 0)
                            character[plane / 2 * 16 + y * 2 + (plane & 1)] |= (byte)(0x80 >> x);
                }
        }
        return planar;
    }

    /// <summary>
    /// Throws unless the picture is whole 8x8 characters, the pixels fill it, and every index fits
    /// <paramref name="bitsPerPixel"/> bits.
    /// </summary>
    public static void RequireEncodable(ReadOnlySpan<byte> pixels, Extent16<ImagePixels> size, int bitsPerPixel)
    {
        if (bitsPerPixel is not (2 or 4 or 8))
            throw new ArgumentOutOfRangeException(nameof(bitsPerPixel));
        if (size.X == 0 || size.Y == 0 || size.X % SnesGraphics.TileSide != 0 || size.Y % SnesGraphics.TileSide != 0
            || pixels.Length != size.Area)
            throw new InvalidDataException($"A {size.X}x{size.Y} picture of {pixels.Length} pixels is not whole 8x8 characters.");
        int limit = 1 << bitsPerPixel;
        foreach (byte pixel in pixels)
            if (pixel >= limit)
                throw new InvalidDataException($"Colour index {pixel} does not fit {bitsPerPixel} bits per pixel.");
    }
}

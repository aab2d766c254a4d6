/*
 * Checks SNES planar graphics decoding and its inverse. A 4bpp character decodes to one colour
 * index per pixel, row by row, and several characters are laid out across then down. Re-encoding
 * returns the original bytes. Writing an indexed PNG and reading it back keeps its size, pixels
 * and palette.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.AssetExtraction;

public class PictureDecodingTests
{
    /// <summary>
    /// A 4bpp character whose top row runs through colours 0 to 7 and back down, and whose other
    /// rows are colour 15: planes 0 and 1 interleave row by row in its first 16 bytes, planes 2
    /// and 3 in its last 16.
    /// </summary>
    private static byte[] Character()
    {
        byte[] character = new byte[32];
        int[] top = [0, 1, 2, 3, 4, 5, 6, 7];
        for (int x = 0; x < 8; x++)
            for (int plane = 0; plane < 4; plane++)
                if ((top[x] >> plane & 1) != 0)
                    character[plane / 2 * 16 + (plane & 1)] |= (byte)(0x80 >> x);
        for (int y = 1; y < 8; y++)
            for (int plane = 0; plane < 4; plane++)
                character[plane / 2 * 16 + y * 2 + (plane & 1)] = 0xFF;
        return character;
    }

    [Fact]
    public void PlanarCharactersDecodeToColourIndicesRowByRow()
    {
        byte[] pixels = SnesGraphics.DecodePlanarTiles(Character(), 4, 1, out Extent16<ImagePixels> size);
        Assert.Equal(new Extent16<ImagePixels>(8, 8), size);
        Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 5, 6, 7 }, pixels[..8]);
        Assert.All(pixels[8..], value => Assert.Equal(15, value));
    }

    [Fact]
    public void CharactersAreLaidOutAcrossThenDown()
    {
        byte[] planar = new byte[3 * 16];
        // Three 2bpp characters: the second has its first pixel at colour 1, the third at colour 2.
        planar[16] = 0x80;
        // Byte 33 is character 2's plane 1, row 0, so that leftmost pixel becomes colour 2.
        planar[32 + 1] = 0x80;
        byte[] pixels = SnesGraphics.DecodePlanarTiles(planar, 2, 2, out Extent16<ImagePixels> size);
        // Three characters at two per row need two rows, so the picture is 16 × 16 and its fourth
        // slot stays colour 0.
        Assert.Equal(new Extent16<ImagePixels>(16, 16), size);
        Assert.Equal(1, pixels[8]);
        // Index 8 × 16 is row 8, column 0: the first pixel of the third character, which wraps to
        // the second row.
        Assert.Equal(2, pixels[8 * 16]);
        Assert.Equal(0, pixels[8 * 16 + 8]);
    }

    [Fact]
    public void EncodingTheDecodedPictureGivesBackTheCartridgeBytes()
    {
        byte[] character = Character();
        byte[] pixels = SnesGraphics.DecodePlanarTiles(character, 4, 1, out Extent16<ImagePixels> size);
        Assert.Equal(character, SnesPlanarTileEncoder.Encode(pixels, size, 4));
    }

    [Fact]
    public void IndexedPicturesSurviveTheInstalledPng()
    {
        byte[] pixels = SnesGraphics.DecodePlanarTiles(Character(), 4, 1, out Extent16<ImagePixels> size);
        RgbaPixel[] palette = SnesGraphics.DiagnosticPalette(16);
        using var stream = new MemoryStream();
        IndexedPng.Write(stream, size, pixels, palette);
        stream.Position = 0;
        IndexedPngImage read = IndexedPng.Read(stream, size);
        Assert.Equal(size, read.Size);
        Assert.Equal(pixels, read.Pixels);
        // Only the first 16 read colours are compared, since the file's palette may hold more
        // entries than were written.
        Assert.Equal(palette, read.Colours[..palette.Length]);
    }
}

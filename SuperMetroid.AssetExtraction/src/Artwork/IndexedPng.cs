/*
 * Encodes and decodes 8-bit palette PNGs whose pixel bytes are colour indices. Write validates the
 * size, the palette and every index, then builds the IHDR, PLTE and tRNS payloads. It deflates
 * each row behind a None filter byte and emits the chunks through WriteChunk, using RgbaPng for
 * the signature, the chunk layout and the CRC. Read walks the chunks up to IEND, checking each CRC
 * and joining all IDAT data. It then validates the header against the size the caller expects and
 * builds the palette. Finally it inflates the rows and undoes each row's filter, using the
 * previous decoded row as the row above.
 */
using System.Buffers.Binary;
using System.IO.Compression;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Writes and reads the installed character pictures: 8-bit indexed PNGs whose pixel values are the
/// SNES colour indices, with a PLTE chunk (and a tRNS chunk for its alpha) naming one colour per index.
/// </summary>
public static partial class IndexedPng
{
    private const byte IndexedColourType = 3;
    private const int HeaderLength = 13;
    private const int ChunkTypeLength = 4;

    /// <summary>Writes row-major colour indices with <paramref name="palette"/> as the PNG's palette.</summary>
    public static void Write(Stream output, Extent16<ImagePixels> size, ReadOnlySpan<byte> pixels, RgbaPixel[] palette)
    {
        Ensure.NotNull(output, nameof(output));
        Ensure.NotNull(palette, nameof(palette));
        // Area is the exact byte count required, so a 16x8 picture needs 128 bytes. A zero side is
        // refused even when an empty span would match its zero area.
        if (size.X == 0 || size.Y == 0 || pixels.Length != size.Area)
        {
            throw new ArgumentException($"{pixels.Length} pixels do not fill a {size.X}x{size.Y} PNG.", nameof(pixels));
        }

        // PLTE needs at least one entry, and an 8-bit index can address no more than 256.
        if (palette.Length is 0 or > 256)
        {
            throw new ArgumentException("A PNG palette holds 1 to 256 colours.", nameof(palette));
        }

        foreach (byte pixel in pixels)
        {
            if (pixel >= palette.Length)
            {
                throw new ArgumentException($"Colour index {pixel} lies outside the {palette.Length}-colour palette.", nameof(pixels));
            }
        }

        var header = new byte[HeaderLength];
        BinaryPrimitives.WriteUInt32BigEndian(header, size.X);
        BinaryPrimitives.WriteUInt32BigEndian(header.AsSpan(4), size.Y);
        // Bit depth 8 and colour type 3. Bytes 10 to 12 (compression, filter and interlace) stay
        // zero, which Read also requires.
        header[8] = 8;
        header[9] = IndexedColourType;

        var colours = new byte[palette.Length * 3];
        // tRNS always carries one alpha per palette entry, even when every alpha is 255.
        var alpha = new byte[palette.Length];
        for (int index = 0; index < palette.Length; index++)
        {
            colours[index * 3] = palette[index].R;
            colours[index * 3 + 1] = palette[index].G;
            colours[index * 3 + 2] = palette[index].B;
            alpha[index] = palette[index].A;
        }

        using var compressed = new MemoryStream();
        // leaveOpen keeps compressed usable after the zlib stream is disposed. Disposing it first
        // flushes the final deflate block, so it must finish before the IDAT bytes are taken.
        using (var zlib = new ZLibStream(compressed, CompressionLevel.Optimal, leaveOpen: true))
        {
            for (int y = 0; y < size.Y; y++)
            {
                // Each scanline is a filter-type byte followed by X index bytes, so the inflated
                // data is (X + 1) * Y bytes; a 16x8 picture gives 136.
                zlib.WriteByte((byte)PngRowFilter.None);
                zlib.Write(pixels.Slice(y * size.X, size.X));
            }
        }

        output.Write(RgbaPng.Signature);
        WriteChunk(output, "IHDR"u8, header);
        WriteChunk(output, "PLTE"u8, colours);
        WriteChunk(output, "tRNS"u8, alpha);
        // GetBuffer can be longer than what was written, so only Length bytes are sent. checked
        // throws rather than truncating if that length exceeds int.
        WriteChunk(output, "IDAT"u8, compressed.GetBuffer().AsSpan(0, checked((int)compressed.Length)));
        WriteChunk(output, "IEND"u8, []);
    }

    /// <summary>
    /// Reads an 8-bit indexed PNG that must be exactly <paramref name="expected"/> in size, with every
    /// pixel naming a colour of its palette.
    /// </summary>
    public static IndexedPngImage Read(Stream input, Extent16<ImagePixels> expected)
    {
        Ensure.NotNull(input, nameof(input));
        Span<byte> signature = stackalloc byte[8];
        // ReadExactly throws EndOfStreamException on a short stream instead of returning fewer
        // bytes.
        input.ReadExactly(signature);
        if (!signature.SequenceEqual(RgbaPng.Signature))
        {
            throw new InvalidDataException("Not a PNG image.");
        }

        byte[]? header = null;
        byte[] colours = [];
        byte[] alpha = [];
        using var compressed = new MemoryStream();
        // head holds the 4-byte big-endian payload length followed by the 4-byte chunk type.
        Span<byte> head = stackalloc byte[ChunkTypeLength * 2];
        while (true)
        {
            input.ReadExactly(head);
            uint length = BinaryPrimitives.ReadUInt32BigEndian(head);
            // A length above int.MaxValue is refused before any payload is allocated or read.
            if (length > int.MaxValue)
            {
                throw new InvalidDataException("A PNG chunk is too long.");
            }

            var payload = new byte[length];
            input.ReadExactly(payload);
            Span<byte> crc = stackalloc byte[ChunkTypeLength];
            input.ReadExactly(crc);
            ReadOnlySpan<byte> type = head[ChunkTypeLength..];
            // The CRC covers the type and the payload, not the length.
            if (RgbaPng.Crc(type, payload) != BinaryPrimitives.ReadUInt32BigEndian(crc))
            {
                throw new InvalidDataException("A PNG chunk fails its CRC.");
            }

            // Nothing after IEND is read. Unknown chunk types are CRC-checked and then dropped,
            // and a repeated IHDR, PLTE or tRNS replaces the earlier one.
            if (type.SequenceEqual("IEND"u8)) break;
            if (type.SequenceEqual("IHDR"u8)) header = payload;
            else if (type.SequenceEqual("PLTE"u8)) colours = payload;
            else if (type.SequenceEqual("tRNS"u8)) alpha = payload;
            else if (type.SequenceEqual("IDAT"u8)) compressed.Write(payload);
        }

        // Compression method, filter method and interlace must all be zero, because the row loop
        // below expects a single pass of full rows.
        if (header is not { Length: HeaderLength } || header[8] != 8 || header[9] != IndexedColourType
            || header[10] != 0 || header[11] != 0 || header[12] != 0)
        {
            throw new InvalidDataException("Character pictures are 8-bit indexed PNGs without interlacing.");
        }

        uint width = BinaryPrimitives.ReadUInt32BigEndian(header);
        uint height = BinaryPrimitives.ReadUInt32BigEndian(header.AsSpan(4));
        if (width != expected.X || height != expected.Y)
        {
            throw new InvalidDataException($"A {width}x{height} picture is not the expected {expected.X}x{expected.Y}.");
        }

        // tRNS may be shorter than the palette, and entries past its end get alpha 255. For
        // example, 4 colours (12 bytes) with a 2-byte tRNS leave entries 2 and 3 opaque.
        if (colours.Length is 0 || colours.Length % 3 != 0 || alpha.Length > colours.Length / 3)
        {
            throw new InvalidDataException("The PNG's palette is malformed.");
        }

        var palette = new RgbaPixel[colours.Length / 3];
        for (int index = 0; index < palette.Length; index++)
        {
            palette[index] = new RgbaPixel(colours[index * 3], colours[index * 3 + 1], colours[index * 3 + 2],
                index < alpha.Length ? alpha[index] : (byte)255);
        }

        int stride = expected.X;
        // Each row needs one extra byte for its filter type. ReadExactly throws if the IDAT data
        // inflates to fewer bytes, and any surplus is left unread.
        var rows = new byte[(stride + 1) * expected.Y];
        compressed.Position = 0;
        using (var zlib = new ZLibStream(compressed, CompressionMode.Decompress))
        {
            zlib.ReadExactly(rows);
        }

        var pixels = new byte[expected.Area];
        var above = new byte[stride];
        for (int y = 0; y < expected.Y; y++)
        {
            // The row's pixels begin one byte past its filter byte.
            Span<byte> row = rows.AsSpan(y * (stride + 1) + 1, stride);
            Unfilter(rows[y * (stride + 1)], row, above);
            row.CopyTo(pixels.AsSpan(y * stride));
            // above starts all zero, which PNG defines as the row above the first row. After each
            // row it holds the previous unfiltered row.
            row.CopyTo(above);
        }

        // Indices are checked again after unfiltering, because a palette of fewer than 256 entries
        // leaves some byte values without a colour.
        foreach (byte pixel in pixels)
        {
            if (pixel >= palette.Length)
            {
                throw new InvalidDataException($"Colour index {pixel} lies outside the {palette.Length}-colour palette.");
            }
        }

        return new IndexedPngImage(expected, pixels, palette);
    }

    private static void WriteChunk(Stream output, ReadOnlySpan<byte> type, ReadOnlySpan<byte> data)
    {
        // The buffer is sized by RgbaPng.ChunkBytes and filled by RgbaPng.WriteChunk, then written
        // to the output in one call.
        var chunk = new byte[RgbaPng.ChunkBytes(data.Length)];
        RgbaPng.WriteChunk(chunk, type, data);
        output.Write(chunk);
    }

    /// <summary>Undoes one row's filter, one byte per pixel.</summary>
    private static void Unfilter(byte filter, Span<byte> row, ReadOnlySpan<byte> above)
    {
        // Bytes are unfiltered in place from left to right, so left is already the decoded value
        // that Sub, Average and Paeth need. With one byte per pixel, the left neighbour is simply
        // the previous byte. For the first byte, left and upper-left count as zero.
        for (int i = 0; i < row.Length; i++)
        {
            int left = i == 0 ? 0 : row[i - 1];
            int upLeft = i == 0 ? 0 : above[i - 1];
            // A filter byte outside the five defined filters throws. Average adds in int before
            // halving, so left 200 and above 100 give 150 rather than wrapping. Every result is
            // cut back to a byte, so the additions run modulo 256.
            row[i] = (PngRowFilter)filter switch
            {
                PngRowFilter.None => row[i],
                PngRowFilter.Sub => (byte)(row[i] + left),
                PngRowFilter.Up => (byte)(row[i] + above[i]),
                PngRowFilter.Average => (byte)(row[i] + (left + above[i]) / 2),
                PngRowFilter.Paeth => (byte)(row[i] + Paeth(left, above[i], upLeft)),
                _ => throw new InvalidDataException($"Unknown PNG filter {filter}."),
            };
        }
    }

    private static int Paeth(int left, int up, int upLeft)
    {
        // The predictor is left + up - upLeft, and the neighbour closest to it wins, with left
        // preferred on a tie and then up. For left 10, up 20 and upLeft 15, the predictor is 15,
        // the distances are 5, 5 and 0, and upLeft wins.
        int initial = left + up - upLeft;
        int toLeft = Math.Abs(initial - left), toUp = Math.Abs(initial - up), toCorner = Math.Abs(initial - upLeft);
        return toLeft <= toUp && toLeft <= toCorner ? left : toUp <= toCorner ? up : upLeft;
    }
}

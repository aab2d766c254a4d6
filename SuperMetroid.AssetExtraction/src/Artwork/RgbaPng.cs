/*
 * Writes and reads 8-bit RGBA PNGs in one fixed shape, and can read just the size from one without
 * decoding it. Encode lays out unfiltered scanlines, zlib-compresses them into an RgbaPngBuffers
 * stream, and wraps them in IHDR, one IDAT and IEND chunks through WriteChunk. Read first calls
 * ReadSize, which consumes the signature and IHDR. It then walks the remaining chunks up to IEND,
 * joins the IDAT payloads, inflates them into scanlines, and unfilters each row against the one
 * above it. Every chunk in both directions is sealed or checked with the table-driven CRC-32.
 */
using System.Buffers.Binary;
using System.IO.Compression;
using System.Text;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>Reads PNG files written by Artwork into size metadata.</summary>
public static partial class RgbaPng
{
    private const byte RgbaColourType = 6;
    private const int PixelBytes = 4;
    /// <summary>
    /// Keeps both dimensions well inside ushort, so the checked cast in Header never overflows.
    /// </summary>
    internal const int MaximumDimension = 8192;
    private const byte NoFilter = 0;
    /// <summary>
    /// Four bytes is also the width of a chunk's length field and of its CRC, so this constant
    /// stands in for all three.
    /// </summary>
    private const int ChunkTypeLength = 4;
    /// <summary>
    /// The IHDR payload is width (4), height (4), then five one-byte fields: bit depth, colour
    /// type, compression, filter method and interlace.
    /// </summary>
    private const int HeaderLength = 13;
    // The CRC-32 PNG uses (IEEE 802.3, reflected).
    private const uint ReflectedPolynomial = 0xEDB88320;

    internal static ReadOnlySpan<byte> Signature => [137, 80, 78, 71, HeaderLength, 10, 26, 10];

    /// <summary>Bytes one chunk occupies around its payload: a big-endian length, the 4-byte type, the payload, and its CRC-32.</summary>
    internal static int ChunkBytes(int dataLength) => ChunkTypeLength + ChunkTypeLength + dataLength + ChunkTypeLength;

    /// <summary>
    /// Opens one of Artwork's RGBA PNGs far enough to read its dimensions. The file is not decoded, and
    /// the stream stays open for the caller.
    /// </summary>
    public static Extent16<ImagePixels> ReadSize(Stream input)
    {
        // ReadSize leaves the stream just past IHDR, and Read depends on that position to continue
        // with the following chunks.
        Ensure.NotNull(input, nameof(input));

        Span<byte> signature = stackalloc byte[8];
        input.ReadExactly(signature);

        if (!signature.SequenceEqual(Signature))
        {
            throw new InvalidDataException("Not a PNG image.");
        }

        Span<byte> chunk = stackalloc byte[ChunkTypeLength + ChunkTypeLength];
        input.ReadExactly(chunk);

        // The 8 bytes read here are the big-endian length followed by the chunk type, and IHDR
        // must be the first chunk and exactly 13 bytes long.
        if (BinaryPrimitives.ReadUInt32BigEndian(chunk) != HeaderLength ||
            Encoding.ASCII.GetString(chunk[ChunkTypeLength..]) != "IHDR")
        {
            throw new InvalidDataException("The PNG has no header.");
        }

        var payload = new byte[HeaderLength];
        input.ReadExactly(payload);
        Span<byte> crc = stackalloc byte[ChunkTypeLength];
        input.ReadExactly(crc);

        // The CRC covers the type and payload but not the length field.
        if (Crc(chunk[ChunkTypeLength..], payload) != BinaryPrimitives.ReadUInt32BigEndian(crc))
        {
            throw new InvalidDataException("PNG chunk IHDR fails its CRC.");
        }

        return Header(payload);
    }

    /// <summary>
    /// Encodes row-major pixels as an 8-bit RGBA PNG: the signature, IHDR, one IDAT holding every
    /// unfiltered row behind its filter byte, and IEND.
    /// </summary>
    internal static byte[] Encode(Extent16<ImagePixels> size, ReadOnlySpan<RgbaPixel> pixels, RgbaPngBuffers buffers)
    {
        Ensure.NotNull(buffers, nameof(buffers));
        // A zero width or height is rejected before it can produce an empty IDAT.
        if (pixels.Length != size.Area || size.X == 0 || size.Y == 0)
        {
            throw new ArgumentException($"{pixels.Length} pixels do not fill a {size.X}x{size.Y} PNG.", nameof(pixels));
        }

        // Each row gets one extra leading filter byte; a 3x2 image gives stride 12 and 2 × 13 = 26
        // scanline bytes.
        int stride = size.X * PixelBytes;
        Span<byte> rows = buffers.Scanlines((stride + 1) * size.Y);
        for (int y = 0; y < size.Y; ++y)
        {
            Span<byte> row = rows.Slice(y * (stride + 1), stride + 1);
            row[0] = NoFilter;
            for (int x = 0; x < size.X; ++x)
            {
                RgbaPixel pixel = pixels[y * size.X + x];
                int at = 1 + x * PixelBytes;
                row[at] = pixel.R;
                row[at + 1] = pixel.G;
                row[at + 2] = pixel.B;
                row[at + 3] = pixel.A;
            }
        }

        MemoryStream compressed = buffers.EmptyCompressed();
        // Disposing the zlib stream flushes its final block, and the data is read only after that;
        // leaveOpen keeps the reused MemoryStream alive.
        using (var zlib = new ZLibStream(compressed, CompressionLevel.Optimal, leaveOpen: true))
        {
            zlib.Write(rows);
        }

        var header = new byte[HeaderLength];
        BinaryPrimitives.WriteUInt32BigEndian(header, size.X);
        BinaryPrimitives.WriteUInt32BigEndian(header.AsSpan(4), size.Y);
        // Header bytes 10 to 12 stay zero, which is what Header demands when the file is read
        // back.
        header[8] = 8;
        header[9] = RgbaColourType;
        // GetBuffer can return more capacity than was written, so only the first Length bytes are
        // taken.
        var data = compressed.GetBuffer().AsSpan(0, checked((int)compressed.Length));
        // The result is a new array, so the shared buffers are free to be reused on the next call;
        // an empty IEND still takes ChunkBytes(0) = 12 bytes.
        var file = new byte[Signature.Length + ChunkBytes(HeaderLength) + ChunkBytes(data.Length) + ChunkBytes(0)];
        Signature.CopyTo(file);
        Span<byte> rest = WriteChunk(file.AsSpan(Signature.Length), "IHDR"u8, header);
        rest = WriteChunk(rest, "IDAT"u8, data);
        WriteChunk(rest, "IEND"u8, []);
        return file;
    }

    /// <summary>
    /// Decodes one of Artwork's RGBA PNGs: every chunk's CRC is checked, the IDAT chunks are joined
    /// and inflated, and each row is unfiltered.
    /// </summary>
    public static RgbaPixel[] Read(Stream input, out Extent16<ImagePixels> size)
    {
        Ensure.NotNull(input, nameof(input));
        size = ReadSize(input);
        using var buffers = new RgbaPngBuffers();
        MemoryStream compressed = buffers.EmptyCompressed();
        Span<byte> head = stackalloc byte[ChunkTypeLength + ChunkTypeLength];
        while (true)
        {
            // ReadExactly throws at end of stream, so a file with no IEND fails here instead of
            // looping forever.
            input.ReadExactly(head);
            uint length = BinaryPrimitives.ReadUInt32BigEndian(head);
            // This check turns an oversized declared length into a format error before any
            // allocation happens.
            if (length > int.MaxValue)
            {
                throw new InvalidDataException("A PNG chunk is too long.");
            }

            var payload = new byte[length];
            input.ReadExactly(payload);
            Span<byte> crc = stackalloc byte[ChunkTypeLength];
            input.ReadExactly(crc);
            ReadOnlySpan<byte> type = head[ChunkTypeLength..];
            if (Crc(type, payload) != BinaryPrimitives.ReadUInt32BigEndian(crc))
            {
                throw new InvalidDataException($"PNG chunk {Encoding.ASCII.GetString(type)} fails its CRC.");
            }

            if (type.SequenceEqual("IEND"u8))
            {
                break;
            }

            // Chunks other than IDAT are CRC-checked and then skipped.
            if (type.SequenceEqual("IDAT"u8))
            {
                compressed.Write(payload);
            }
        }

        int stride = size.X * PixelBytes;
        Span<byte> rows = buffers.Scanlines((stride + 1) * size.Y);
        compressed.Position = 0;
        using (var zlib = new ZLibStream(compressed, CompressionMode.Decompress, leaveOpen: true))
        {
            // The inflated data must supply at least every scanline byte; anything beyond that is
            // ignored. The reused buffer's earlier contents do not matter because every byte is
            // overwritten.
            zlib.ReadExactly(rows);
        }

        var pixels = new RgbaPixel[size.Area];
        // The first row is unfiltered against zeros, which the Up, Average and Paeth filters treat
        // as the row above the image.
        Span<byte> above = new byte[stride];
        for (int y = 0; y < size.Y; ++y)
        {
            Span<byte> row = rows.Slice(y * (stride + 1) + 1, stride);
            Unfilter(rows[y * (stride + 1)], row, above);
            for (int x = 0; x < size.X; ++x)
            {
                int at = x * PixelBytes;
                pixels[y * size.X + x] = new RgbaPixel(row[at], row[at + 1], row[at + 2], row[at + 3]);
            }

            // The row has already been unfiltered in place, so the next row sees reconstructed
            // bytes rather than filtered ones.
            above = row;
        }

        return pixels;
    }

    private static Extent16<ImagePixels> Header(byte[] payload)
    {
        // 8-bit RGBA, no interlacing, and the defaults for the unused fields.
        if (payload.Length != HeaderLength || payload[8] != 8 ||
            payload[9] != RgbaColourType ||
            payload[10] != 0 || payload[11] != 0 || payload[12] != 0)
        {
            throw new InvalidDataException("Artwork PNGs are 8-bit RGBA without interlacing.");
        }

        uint width = BinaryPrimitives.ReadUInt32BigEndian(payload);
        uint height = BinaryPrimitives.ReadUInt32BigEndian(payload.AsSpan(4));

        if (width == 0 || width > MaximumDimension || height == 0 || height > MaximumDimension)
        {
            throw new InvalidDataException($"A {width}x{height} PNG is outside the supported size.");
        }

        // Width and height have already been limited to 8192, so both casts succeed.
        return checked(new Extent16<ImagePixels>((ushort)width, (ushort)height));
    }

    /// <summary>Undoes PNG row filter <paramref name="filter"/>, adding the decoded left neighbour and the upper row where the filter uses them.</summary>
    private static void Unfilter(byte filter, Span<byte> row, ReadOnlySpan<byte> above)
    {
        switch (filter)
        {
            case 0:
                return;

            case 1:
                // The first pixel's bytes have no left neighbour and stay as they are; later bytes
                // add the byte four positions back, which this loop has already decoded.
                for (int i = PixelBytes; i < row.Length; ++i)
                {
                    row[i] = (byte)(row[i] + row[i - PixelBytes]);
                }

                return;

            case 2:
                for (int i = 0; i < row.Length; ++i)
                {
                    row[i] = (byte)(row[i] + above[i]);
                }

                return;

            case 3:
                for (int i = 0; i < row.Length; ++i)
                {
                    int left = i < PixelBytes ? 0 : row[i - PixelBytes];

                    // The sum is taken in int before halving, so left 200 and above 100 add 150
                    // without the 300 wrapping first; the final cast wraps the result modulo 256.
                    row[i] = (byte)(row[i] + ((left + above[i]) / 2));
                }

                return;

            case 4:
                for (int i = 0; i < row.Length; ++i)
                {
                    int left = i < PixelBytes ? 0 : row[i - PixelBytes];
                    // On the first pixel, left and upper-left both count as zero, while above
                    // still comes from the row above.
                    int upLeft = i < PixelBytes ? 0 : above[i - PixelBytes];

                    row[i] = (byte)(row[i] + Paeth(left, above[i], upLeft));
                }

                return;

            default:
                throw new InvalidDataException($"Unknown PNG filter {filter}.");
        }
    }

    private static int Paeth(int left, int up, int upLeft)
    {
        // Picks whichever neighbour is nearest to left + up − upLeft. With left 10, up 20 and
        // upLeft 15 the estimate is 15 and the distances are 5, 5 and 0, so upLeft wins. On ties,
        // left is preferred over up, and up over upLeft.
        int initial = left + up - upLeft;
        int leftDistance = Math.Abs(initial - left);
        int upDistance = Math.Abs(initial - up);
        int corner = Math.Abs(initial - upLeft);

        if (leftDistance <= upDistance && leftDistance <= corner)
        {
            return left;
        }

        return upDistance <= corner ? up : upLeft;
    }

    /// <summary>Writes one length/type/data/CRC chunk at <paramref name="destination"/> and returns the unwritten remainder.</summary>
    internal static Span<byte> WriteChunk(Span<byte> destination, ReadOnlySpan<byte> type, ReadOnlySpan<byte> data)
    {
        // The destination must have room for ChunkBytes(data.Length) bytes. The offsets assume a
        // four-byte type, because the remainder returned at the end is measured by ChunkBytes.
        BinaryPrimitives.WriteUInt32BigEndian(destination, (uint)data.Length);
        type.CopyTo(destination[ChunkTypeLength..]);
        data.CopyTo(destination[(ChunkTypeLength + type.Length)..]);
        BinaryPrimitives.WriteUInt32BigEndian(destination[(ChunkTypeLength + type.Length + data.Length)..], Crc(type, data));
        return destination[ChunkBytes(data.Length)..];
    }

    /// <summary>
    /// Built once when the type initialises, and shared by every Crc call.
    /// </summary>
    private static readonly uint[] CrcOfByte = CrcRemainders();

    /// <summary>CRC-32 of <paramref name="type"/> followed by <paramref name="data"/>, as PNG writes it over a chunk's type and data.</summary>
    internal static uint Crc(ReadOnlySpan<byte> type, ReadOnlySpan<byte> data)
    {
        // Starts with every bit set and inverts the result at the end, so leading zero bytes still
        // change the checksum.
        uint crc = 0xFFFFFFFF;

        // The low byte of the running value combined with the input byte selects a precomputed
        // remainder, which is then mixed into the rest of the value shifted right by 8.
        static uint Step(uint crc, byte value) => CrcOfByte[(byte)(crc ^ value)] ^ (crc >> 8);

        foreach (byte value in type)
        {
            crc = Step(crc, value);
        }

        foreach (byte value in data)
        {
            crc = Step(crc, value);
        }

        return crc ^ 0xFFFFFFFF;
    }

    /// <summary>Remainder of every byte the checksum can meet, so the steady state folds one byte with a table lookup rather than stepping the polynomial bit by bit.</summary>
    private static uint[] CrcRemainders()
    {
        var remainders = new uint[256];

        // An int counter is used because a byte counter could never exceed 255, and the loop would
        // not end.
        for (int value = byte.MinValue; value <= byte.MaxValue; ++value)
        {
            uint remainder = (uint)value;

            for (int bit = 0; bit < 8; ++bit)
            {
                // Reflected form: the register shifts right, and the polynomial is applied
                // whenever a one bit is shifted out of the bottom.
                remainder = (remainder & 1) != 0
                    ? (remainder >> 1) ^ ReflectedPolynomial
                    : remainder >> 1;
            }

            remainders[value] = remainder;
        }

        return remainders;
    }
}

using System.Buffers.Binary;
using System.IO.Compression;
using System.Text;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>Reads PNG files written by Artwork into size metadata.</summary>
public static partial class RgbaPng
{
    private const byte RgbaColourType = 6;
    private const int PixelBytes = 4;
    internal const int MaximumDimension = 8192;
    private const byte NoFilter = 0;
    private const int ChunkTypeLength = 4;
    private const int HeaderLength = 13;
    // The CRC-32 PNG uses (IEEE 802.3, reflected).
    private const uint ReflectedPolynomial = 0xEDB88320;

    private static ReadOnlySpan<byte> Signature => [137, 80, 78, 71, HeaderLength, 10, 26, 10];

    /// <summary>Bytes one chunk occupies around its payload: a big-endian length, the 4-byte type, the payload, and its CRC-32.</summary>
    private static int ChunkBytes(int dataLength) => ChunkTypeLength + ChunkTypeLength + dataLength + ChunkTypeLength;

    /// <summary>
    /// Opens one of Artwork's RGBA PNGs far enough to read its dimensions. The file is not decoded, and
    /// the stream stays open for the caller.
    /// </summary>
    public static Extent16<ImagePixels> ReadSize(Stream input)
    {
        Ensure.NotNull(input, nameof(input));

        // ReadExactly throws at end of stream, so a file shorter than eight bytes fails here and
        // never compares a partial signature.
        Span<byte> signature = stackalloc byte[8];
        input.ReadExactly(signature);

        if (!signature.SequenceEqual(Signature))
        {
            throw new InvalidDataException("Not a PNG image.");
        }

        // Length and type of the first chunk, eight bytes: PNG requires IHDR first, and its
        // payload is always 13 bytes.
        Span<byte> chunk = stackalloc byte[ChunkTypeLength + ChunkTypeLength];
        input.ReadExactly(chunk);

        if (BinaryPrimitives.ReadUInt32BigEndian(chunk) != HeaderLength ||
            Encoding.ASCII.GetString(chunk[ChunkTypeLength..]) != "IHDR")
        {
            throw new InvalidDataException("The PNG has no header.");
        }

        var payload = new byte[HeaderLength];
        input.ReadExactly(payload);
        Span<byte> crc = stackalloc byte[ChunkTypeLength];
        input.ReadExactly(crc);

        // The CRC covers the type and payload only, never the length field, so only the four type
        // bytes are passed.
        if (Crc(chunk[ChunkTypeLength..], payload) != BinaryPrimitives.ReadUInt32BigEndian(crc))
        {
            throw new InvalidDataException("PNG chunk IHDR fails its CRC.");
        }

        return Header(payload);
    }

    /// <summary>
    /// Payload layout: width 0..3, height 4..7, then bit depth, colour type, compression, filter
    /// method and interlace, one byte each.
    /// </summary>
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

        // Zero and anything above 8192 are rejected, so the ushort casts below never truncate;
        // 8192 fits easily within 65535.
        if (width == 0 || width > MaximumDimension || height == 0 || height > MaximumDimension)
        {
            throw new InvalidDataException($"A {width}x{height} PNG is outside the supported size.");
        }

        return checked(new Extent16<ImagePixels>((int)(ushort)width, (int)(ushort)height));
    }

    /// <summary>Undoes PNG row filter <paramref name="filter"/>, adding the decoded left neighbour and the upper row where the filter uses them.</summary>
    private static void Unfilter(byte filter, Span<byte> row, ReadOnlySpan<byte> above)
    {
        switch (filter)
        {
            case 0:
                return;

            case 1:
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

                    row[i] = (byte)(row[i] + ((left + above[i]) / 2));
                }

                return;

            case 4:
                for (int i = 0; i < row.Length; ++i)
                {
                    int left = i < PixelBytes ? 0 : row[i - PixelBytes];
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
    private static Span<byte> WriteChunk(Span<byte> destination, ReadOnlySpan<byte> type, ReadOnlySpan<byte> data)
    {
        BinaryPrimitives.WriteUInt32BigEndian(destination, (uint)data.Length);
        type.CopyTo(destination[ChunkTypeLength..]);
        data.CopyTo(destination[(ChunkTypeLength + type.Length)..]);
        BinaryPrimitives.WriteUInt32BigEndian(destination[(ChunkTypeLength + type.Length + data.Length)..], Crc(type, data));
        return destination[ChunkBytes(data.Length)..];
    }

    /// <summary>
    /// Built once per process; every CRC after that is one lookup per byte.
    /// </summary>
    private static readonly uint[] CrcOfByte = CrcRemainders();

    /// <summary>CRC-32 of <paramref name="type"/> followed by <paramref name="data"/>, as PNG writes it over a chunk's type and data.</summary>
    private static uint Crc(ReadOnlySpan<byte> type, ReadOnlySpan<byte> data)
    {
        // The register starts at all ones and is inverted at the end, as PNG's CRC-32 requires;
        // without both, the stored checksums would not match.
        uint crc = 0xFFFFFFFF;

        // Reflected form: the low byte of the register mixed with the input picks the table entry,
        // and the register shifts right by eight.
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

        // The counter is an int so it can reach 256 and end the loop; a byte counter would wrap
        // from 255 to 0 and never stop.
        for (int value = byte.MinValue; value <= byte.MaxValue; ++value)
        {
            uint remainder = (uint)value;

            for (int bit = 0; bit < 8; ++bit)
            {
                remainder = (remainder & 1) != 0
                    ? (remainder >> 1) ^ ReflectedPolynomial
                    : remainder >> 1;
            }

            remainders[value] = remainder;
        }

        return remainders;
    }
}

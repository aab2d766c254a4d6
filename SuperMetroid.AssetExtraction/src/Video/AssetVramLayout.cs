using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.Video;

/// <summary>
/// SNES 32x32 tilemap screen geometry.
/// </summary>
public static partial class TilemapScreenGeometry
{
    /// <summary>One SNES screen is 32 tiles wide.</summary>
    public const int WidthInTiles = 0x20;

    /// <summary>One plain 32x32 SNES screen.</summary>
    public const int CellCount = 0x400;
}

/// <summary>
/// The colour count of a whole screen's palette.
/// </summary>
public static partial class ScreenColourImage
{
    /// <summary>Colours in SNES CGRAM.</summary>
    public const int ColorCount = 0x100;
}

/// <summary>
/// The SNES video-RAM image.
/// It contains no per-area information and no metadata: only the byte values
/// loaded into each VRAM address.
/// </summary>
public sealed partial class SnesVram
{
    /// <summary>VRAM size in 16-bit words.</summary>
    public const int WordCount = 0x8000;

    internal const int ByteCount = WordCount * 2;

    /// <summary>
    /// 0x7FFF. WordCount is a power of two, so masking wraps any address into 0..32767.
    /// </summary>
    private const int WordAddressMask = WordCount - 1;

    private readonly byte[] _bytes = new byte[ByteCount];
    /// <summary>
    /// This is bumped on every write, so a capture taken before a write is not returned after it.
    /// </summary>
    [global::System.NonSerialized]
    private long writeGeneration;
    [global::System.NonSerialized]
    private byte[]? capturedImage;
    [global::System.NonSerialized]
    private long capturedGeneration;

    /// <summary>
    /// This returns a cached copy. Repeated calls with no write in between return the same array
    /// instance.
    /// </summary>
    internal byte[] CaptureImage()
    {
        if (capturedImage is null || capturedGeneration != writeGeneration)
        {
            capturedImage = _bytes.ToArray();
            capturedGeneration = writeGeneration;
        }

        return capturedImage;
    }

    /// <summary>Reads one little-endian VRAM word.</summary>
    public ushort ReadWord(int wordAddress)
    {
        // The unsigned cast also rejects negative addresses in the same comparison.
        if ((uint)wordAddress >= WordCount)
        {
            throw new ArgumentOutOfRangeException(nameof(wordAddress));
        }

        // Word 0x1234 occupies bytes 0x2468 (low) and 0x2469 (high).
        int offset = wordAddress * 2;
        return LittleEndianBytes.Word(_bytes[offset], _bytes[offset + 1]);
    }

    /// <summary>Copies bytes into VRAM starting at a byte offset.</summary>
    public void LoadBytes(int destinationByteOffset, ReadOnlySpan<byte> bytes)
    {
        writeGeneration++;
        if (destinationByteOffset < 0 || destinationByteOffset + bytes.Length > ByteCount)
        {
            throw new ArgumentOutOfRangeException(nameof(destinationByteOffset));
        }

        bytes.CopyTo(_bytes.AsSpan(destinationByteOffset));
    }

    /// <summary>
    /// Writes data through the one-byte VMADD/VMDATA port: low, then high
    /// byte of each word targeted by VMAIN's selected increment. A zero-word
    /// transfer is rejected because its unit wrap would address 0x10000.
    /// </summary>
    public void WriteThroughPort(ReadOnlySpan<byte> bytes, int firstWord, int wordStep)
    {
        writeGeneration++;
        if (bytes.Length <= 0 || bytes.Length > ByteCount - 1)
        {
            throw new ArgumentOutOfRangeException(nameof(bytes));
        }

        // The start address wraps like the hardware, so firstWord 0x8001 starts at word 0x0001.
        int word = firstWord & WordAddressMask;
        int step = wordStep;
        for (int i = 0; i < bytes.Length; i++)
        {
            // Even indices fill a word's low byte and odd ones its high byte. The address advances
            // only after a high byte, so an odd-length transfer ends on a low byte.
            bool high = (i & 1) != 0;
            _bytes[word * 2 + (high ? 1 : 0)] = bytes[i];
            if (high)
            {
                word = (word + step) & WordAddressMask;   // 32Kword space wraps
            }
        }
    }
}

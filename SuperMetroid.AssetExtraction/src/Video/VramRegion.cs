using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Video;

/// <summary>A checked request to load bytes into a disjoint VRAM word run.</summary>
internal readonly partial struct VramRegion : IStateGraphNode
{
    internal readonly SnesVram vram;
    internal readonly int first;

    private VramRegion(SnesVram vram, int first, int wordCount)
    {
        this.vram = vram; this.first = first; WordCount = wordCount;
    }

    /// <summary>The VRAM word run that a layout cell names.</summary>
    internal VramRegion(SnesVram vram, PpuLayoutCell cell)
        : this(vram, cell.Offset, cell.Count)
    {
    }

    internal int WordCount { get; }
    internal int ByteCount => WordCount * 2;

    /// <summary>Copies little-endian pattern data into this VRAM word run at a
    /// byte offset.</summary>
    public void Load(ReadOnlySpan<byte> bytes, int byteOffset = 0)
    {
        CheckBytes(byteOffset, bytes.Length);
        // first is a word address, so it is doubled to get a byte address: first 0x1000 with
        // offset 6 writes from byte 0x2006.
        vram.LoadBytes(first * 2 + byteOffset, bytes);
    }

    private void CheckBytes(int byteOffset, int byteCount)
    {
        // The offset and count must be non-negative and must end within the region; an empty load
        // ending exactly at ByteCount is accepted.
        if (byteOffset < 0 || byteCount < 0 || byteOffset + byteCount > ByteCount)
            throw new ArgumentOutOfRangeException(nameof(byteOffset), byteOffset,
                $"Bytes {byteOffset}+{byteCount} exceed the {ByteCount}-byte VRAM region at ${first:X4}.");
    }
}

namespace SuperMetroid.AssetExtraction.Video;

using System;
using SuperMetroid.Core.Assets;

/// <summary>
/// One named range of CGRAM: a background palette, the sprite set's colours, or another area
/// the frame keeps writing separately. Reading and writing identify colours by index within
/// the range rather than by anonymous subranges at each use.
/// </summary>
public readonly partial struct CgramPalette
{
    /// <summary>
    /// Copies of this struct share one CGRAM, so a Write through any copy is seen by all of them.
    /// </summary>
    private readonly IPaletteColors cgram;
    private readonly int first;

    /// <summary>
    /// Nothing is checked here, so first plus count must already lie within CGRAM.
    /// </summary>
    private CgramPalette(IPaletteColors cgram, int first, int count)
    {
        this.cgram = cgram;
        this.first = first;
        this.Count = count;
    }

    /// <summary>The colours one CGRAM cell of the PPU layout names.</summary>
    internal CgramPalette(IPaletteColors cgram, PpuLayoutCell cell) : this(cgram, cell.Offset, cell.Count)
    {
        if (cell.Region != PpuLayoutRegion.Cgram)
            throw new ArgumentException($"{cell.Name} is not a CGRAM range.", nameof(cell));
    }

    /// <summary>The number of colours the range holds.</summary>
    internal int Count { get; }

    /// <summary>The colours the range holds.</summary>
    public ReadOnlySpan<RgbColor> Colors => cgram.Colors.Slice(this.first, this.Count);

    /// <summary>Replaces colour <paramref name="index"/> of the range.</summary>
    public void Write(int index, RgbColor color) =>
        cgram.SetColor(this.first + this.Index(index), color);

    /// <summary>Names the sub-range of <c>count</c> colours starting at index <c>start</c>.</summary>
    public CgramPalette Slice(int start, int count)
    {
        // The start is relative to this range; Slice(16, 16) of a range at 128 names colours
        // 144-159.
        this.CheckSpan(start, count);
        return new CgramPalette(cgram, this.first + start, count);
    }

    private int Index(int index)
    {
        // The unsigned compare rejects negative indices and those at or past Count in one test.
        if ((uint)index >= (uint)this.Count)
        {
            throw new ArgumentOutOfRangeException(
                nameof(index),
                index,
                $"The palette range holds {this.Count} colours.");
        }

        return index;
    }

    private void CheckSpan(int start, int count)
    {
        // A zero count at start equal to Count is allowed and names an empty range.
        if (start < 0 || count < 0 || start + count > this.Count)
        {
            throw new ArgumentOutOfRangeException(
                nameof(start),
                start,
                $"Colours {start}+{count} exceed the {this.Count}-colour range.");
        }
    }
}

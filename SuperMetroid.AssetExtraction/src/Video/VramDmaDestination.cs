using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Video;

/// <summary>The SNES VRAM word address carried by a DMA request, before the
/// VMAIN translation that produces the address used for tile fetching.</summary>
public readonly partial record struct VramDmaDestination : IStateGraphNode
{
    // Matches the ROM's VMADD payload directly: bit 15 selects the column-remap
    // increment (+32 words) and bits 0-14 hold the base word address.
    internal const ushort ColumnFlag = 0x8000;
    internal const ushort WordMask  = 0x7FFF;

    // Word increment applied when the column flag is set.
    private const int ColumnIncrementWords = 32;

    private readonly ushort encoded;

    internal VramDmaDestination(ushort encoded) => this.encoded = encoded;
    internal ushort Encoded => encoded;
    /// <summary>
    /// The flag bit is masked off, so 0x8400 gives word 0x0400 with a 32-word increment, while
    /// 0x0400 gives the same word with an increment of 1.
    /// </summary>
    internal int Word => Encoded & WordMask;

    internal int WordIncrement => (Encoded & ColumnFlag) != 0 ? ColumnIncrementWords : 1;

    internal static VramDmaDestination FromNative(ushort encoded) => new(encoded);
}

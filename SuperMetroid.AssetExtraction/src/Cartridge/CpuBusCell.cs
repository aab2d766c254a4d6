/*
 * Describes a named byte range on the 24-bit SNES CPU bus, with its region, byte count, encoding
 * and an optional primary cell that it mirrors. The factory builds cartridge-region cells. The
 * constructor rejects addresses above 24 bits and lengths below one byte. ToString shows the
 * address as bank and in-bank offset, and appends the primary's name for a mirror.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// Bytes in a cartridge CPU-space segment. A mirror points at its <see cref="AliasOf">primary cell</see>
/// rather than inventing a second owner.
/// </summary>
public sealed partial record CpuBusCell : IStateGraphNode
{
    /// <summary>
    /// A cartridge ROM segment.
    /// </summary>
    public static CpuBusCell CartridgeBytes(string name, int address, int length, string encoding,
        CpuBusCell? aliasOf = null) =>
        new(name, CpuBusRegion.Cartridge, address, length, encoding, aliasOf);

    internal string Name { get; init; }
    public CpuBusRegion Region { internal get; init; }
    public int Address { get; }
    internal int ByteCount { get; }
    public string Encoding { get; init; }
    public CpuBusCell? AliasOf { get; init; }

    internal CpuBusCell(string name, CpuBusRegion region, int address, int byteCount, string encoding,
        CpuBusCell? aliasOf = null)
    {
        Name = name;
        Region = region;
        // Masking with the complement of 0xFFFFFF keeps only bits 24 and above, so 0x1000000 or
        // any negative address gives a nonzero result and throws.
        if ((address & ~0xFF_FFFF) != 0)
            throw new ArgumentOutOfRangeException(nameof(address), address, "SNES CPU address must fit in 24 bits.");
        Address = address;
        if (byteCount <= 0) throw new ArgumentOutOfRangeException(nameof(byteCount), byteCount, "A bus cell holds at least one byte.");
        ByteCount = byteCount;
        Encoding = encoding;
        AliasOf = aliasOf;
    }

    public override string ToString()
    {
        var text = $"{Name} ({Region} ${SnesAddressMath.BankNumber(Address):X2}:{SnesAddressMath.OffsetInBank(Address):X4}, {ByteCount} bytes, {Encoding}";
        // A mirror shows only its primary's Name, not the primary's address or length.
        return AliasOf is null ? $"{text})" : $"{text}, alias of {AliasOf.Name})";
    }
}

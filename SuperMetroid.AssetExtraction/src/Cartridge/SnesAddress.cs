namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// A 24-bit SNES CPU-bus address held as its bank byte and its 16-bit offset in that bank;
/// bank 0x8F with offset 0xE7A7 is the bus address 0x8FE7A7.
/// </summary>
public readonly partial record struct SnesAddress
{
    public SnesAddress(int Bank, int Offset)
    {
        if ((Bank & ~0xFF) != 0)
            throw new ArgumentOutOfRangeException(nameof(Bank), Bank, "An SNES bank is one byte.");
        if ((Offset & ~SnesCpuAddressLayout.OffsetMask) != 0)
            throw new ArgumentOutOfRangeException(nameof(Offset), Offset, "An SNES bank offset is 16 bits.");
        this.Bank = (byte)Bank;
        this.Offset = (ushort)Offset;
    }

    public byte Bank { get; }

    public ushort Offset { get; }

    /// <summary>The 24-bit bus address: the bank byte above the offset.</summary>
    public int Value => (Bank << SnesCpuAddressLayout.OffsetBits) | Offset;

    /// <summary>Splits a 24-bit bus address; 0x87AD64 gives bank 0x87, offset 0xAD64.</summary>
    public static SnesAddress FromBusAddress(int address)
    {
        if ((address & ~SnesCpuAddressLayout.AddressMask) != 0)
            throw new ArgumentOutOfRangeException(nameof(address), address, "SNES CPU address must fit in 24 bits.");
        return new(address >> SnesCpuAddressLayout.OffsetBits, address & SnesCpuAddressLayout.OffsetMask);
    }

    /// <summary>The address at <paramref name="offset"/> in <paramref name="bank"/>.</summary>
    public static SnesAddress InBank(int bank, int offset) => new(bank, offset);

    /// <summary>
    /// Advances by a byte count and wraps inside this bank: $8F:FFFF plus 1 is $8F:0000.
    /// </summary>
    public SnesAddress AddWithinBank(int byteCount) =>
        new(Bank, (Offset + byteCount) & SnesCpuAddressLayout.OffsetMask);

    public static implicit operator int(SnesAddress address) => address.Value;

    public override string ToString() => $"${Bank:X2}:{Offset:X4}";
}

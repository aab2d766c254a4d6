namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// Bank arithmetic on 24-bit bus addresses.
///
/// Table data stays inside its bank: a read that walks past offset 0xFFFF inside one
/// SNES bank does not spill into the next bank's row. The neighbouring bank may start
/// a new table, so treating the crossing as a rollover would read an unrelated run of
/// bytes.
/// </summary>
public static partial class SnesAddressMath
{
    /// <summary>
    /// Advances an address by a byte count, confined to its current 64 KiB bank.
    /// </summary>
    public static int AddWithinBank(int address, int byteCount)
    {
        return (int)SnesAddress.FromBusAddress(address).AddWithinBank(byteCount);
    }

    /// <summary>
    /// Clears the offset and keeps the bank byte in place; 0x81C0DE gives 0x810000.
    /// </summary>
    public static int BankBase(int address)
    {
        return address & SnesCpuAddressLayout.BankMask;
    }

    /// <summary>
    /// Bank byte shifted down for a 24-bit input; 0x81C0DE gives 0x81.
    /// </summary>
    public static int BankNumber(int address)
    {
        return address >> SnesCpuAddressLayout.OffsetBits;
    }

    /// <summary>
    /// Low 16 bits only; 0x81C0DE gives 0xC0DE.
    /// </summary>
    public static int OffsetInBank(int address)
    {
        return address & SnesCpuAddressLayout.OffsetMask;
    }
}

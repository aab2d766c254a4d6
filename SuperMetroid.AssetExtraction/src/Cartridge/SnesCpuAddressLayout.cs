namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// The 65816 exposes a 24-bit bus: the bank names a 64 KiB page and the offset names a
/// byte within it. Bank and offset do not add into a linear ROM position, because a bank
/// step is 65536 bytes rather than the 32768 bytes that one cartridge bank serves.
/// </summary>
internal static partial class SnesCpuAddressLayout
{
    /// <summary>
    /// Largest representable 24-bit bus address.
    /// </summary>
    public const int AddressMask = 0xFFFFFF;

    /// <summary>
    /// Bits holding the bank byte of a 24-bit address.
    /// </summary>
    public const int BankMask = 0xFF_0000;

    /// <summary>
    /// Bits holding the 16-bit offset within a bank.
    /// </summary>
    public const int OffsetMask = 0xFFFF;

    /// <summary>
    /// Number of offset bits below the bank byte.
    /// </summary>
    public const int OffsetBits = 16;
}

namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// A fixed marker inside the cartridge format chosen by the program model.
/// </summary>
internal static partial class CartridgeFormatDefinitions
{
    internal const ushort ListTerminator = 0xFFFF;
    internal const int BankByteCount = 0x10000;
    /// <summary>
    /// LoROM exposes 0x8000 ROM bytes per bank, half of the 0x10000-byte address range in
    /// BankByteCount.
    /// </summary>
    internal const int LoRomBankByteCount = 0x8000;

    internal const int RetailRomByteCount = 0x300000;
    internal const int MaximumRomByteCount = 0x400000;
    internal const int HighestCpuAddress = 0xFFFFFF;
    internal const byte EnemyProjectileSpritemapBank = 0x8D;
}

using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// A cartridge word read after the cartridge has finished crossing its external boundary.
/// </summary>
public static partial class CartridgeWordReads
{
    /// <summary>
    /// Reinterprets a source word under the cartridge's signed offset convention.
    /// </summary>
    public static int SignedWord(int word) => unchecked((short)word);

    /// <summary>
    /// Reads two bytes with the cartridge carrying from one bank to the next at the end of a bank.
    /// </summary>
    public static ushort ReadCartridgeWord(this IImportCartridgeSource cartridge, int cpuAddress)
    {
        Ensure.NotNull(cartridge, nameof(cartridge));
        // Little-endian: bytes 0x34 then 0x12 give 0x1234. Plain cpuAddress + 1 lets the second
        // byte come from the next bank when the first is a bank's last byte.
        return (ushort)(
            cartridge.ReadCartridgeByte(cpuAddress) |
            (cartridge.ReadCartridgeByte(cpuAddress + 1) << 8));
    }

    /// <summary>
    /// Reads three bytes that stay within the bank of their first byte.
    /// </summary>
    public static int ReadCartridgeLongFixedBank(this IImportCartridgeSource cartridge, int cpuAddress) =>
        cartridge.ReadCartridgeWordFixedBank(cpuAddress) |
        (cartridge.ReadCartridgeByte(
             SnesAddressMath.AddWithinBank(cpuAddress, 2)) << 16);

    /// <summary>
    /// Reads two bytes that never cross into the next bank.
    /// </summary>
    public static ushort ReadCartridgeWordFixedBank(this IImportCartridgeSource cartridge, int cpuAddress)
    {
        Ensure.NotNull(cartridge, nameof(cartridge));
        // AddWithinBank keeps the offset inside the first byte's bank, so a word starting at a
        // bank's last byte never reads the following bank.
        return (ushort)(
            cartridge.ReadCartridgeByte(cpuAddress) |
            (cartridge.ReadCartridgeByte(
                 SnesAddressMath.AddWithinBank(cpuAddress, 1)) << 8));
    }
}

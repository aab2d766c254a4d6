using SuperMetroid.AssetExtraction.Compression;

namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// Reads runs, words, long pointers and compressed streams from the cartridge at bus addresses.
/// The fixed-bank reads wrap inside the bank of their first byte.
/// </summary>
public static partial class RomDataReader
{
    /// <summary>Reads <paramref name="count"/> bytes that stay in the bank of the first.</summary>
    public static byte[] ReadFixedBank(this IImportCartridgeSource cartridge, int address, int count)
    {
        ArgumentNullException.ThrowIfNull(cartridge);
        ArgumentOutOfRangeException.ThrowIfNegative(count);
        var bytes = new byte[count];
        for (int index = 0; index < count; index++)
            bytes[index] = cartridge.ReadCartridgeByte(SnesAddressMath.AddWithinBank(address, index));
        return bytes;
    }

    /// <summary>Reads a little-endian word that stays in the bank of its first byte.</summary>
    public static ushort ReadWordFixedBank(this IImportCartridgeSource cartridge, int address) =>
        cartridge.ReadCartridgeWordFixedBank(address);

    /// <summary>Reads a three-byte long pointer (offset word, then bank) in one bank.</summary>
    public static int ReadLongFixedBank(this IImportCartridgeSource cartridge, int address) =>
        cartridge.ReadCartridgeLongFixedBank(address);

    /// <summary>Expands the compressed stream at <paramref name="address"/>.</summary>
    public static byte[] Decompress(IImportCartridgeSource cartridge, int address, int uncompressedLimit, int compressedLimit) =>
        SmCompression.Decompress(cartridge, address, uncompressedLimit, compressedLimit);
}

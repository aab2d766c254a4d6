namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// The user's own LoROM cartridge image seen from the CPU bus: bank B, offset O reads image byte
/// (B &amp; 0x7F) * 0x8000 + (O &amp; 0x7FFF), so the upper banks mirror the lower ones and a word
/// at a bank's last byte carries into the next bank's first ROM byte. The work-RAM banks $7E/$7F
/// and addresses past the image hold no cartridge bytes.
/// </summary>
public sealed partial class CartridgeImportAddressSpace : ISnesAddressSpace
{
    /// <summary>Bytes a copier adds in front of the image.</summary>
    private const int CopierHeaderByteCount = 0x200;

    private readonly byte[] image;

    /// <summary>
    /// Takes the image's bytes; a copier header in front of whole LoROM banks is skipped.
    /// </summary>
    public CartridgeImportAddressSpace(byte[] image)
    {
        ArgumentNullException.ThrowIfNull(image);
        var start = image.Length % CartridgeFormatDefinitions.LoRomBankByteCount == CopierHeaderByteCount
            ? CopierHeaderByteCount
            : 0;
        var length = image.Length - start;
        if (length == 0 || length > CartridgeFormatDefinitions.MaximumRomByteCount)
            throw new InvalidDataException($"A LoROM cartridge image holds 1 to {CartridgeFormatDefinitions.MaximumRomByteCount} bytes, not {length}.");
        this.image = image[start..];
    }

    /// <summary>Reads the cartridge image at <paramref name="path"/>.</summary>
    public static CartridgeImportAddressSpace Open(string path)
    {
        using var file = PooledFileBytes.Read(path);
        using var stream = file.OpenRead();
        return new CartridgeImportAddressSpace(stream.ToArray());
    }

    /// <summary>The SHA-256 of the image, copier header left out, as upper-case hex.</summary>
    public string Sha256 => Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(image));

    /// <summary>The image's length in bytes, copier header left out.</summary>
    public int ByteCount => image.Length;

    public byte ReadCartridgeByte(int cpuAddress) => image[ImageOffset(cpuAddress)];

    /// <summary>The position in the image of the byte at a bus address.</summary>
    private int ImageOffset(int cpuAddress)
    {
        if ((cpuAddress & ~CartridgeFormatDefinitions.HighestCpuAddress) != 0)
            throw new ArgumentOutOfRangeException(nameof(cpuAddress), cpuAddress, "SNES CPU address must fit in 24 bits.");
        var bank = SnesAddressMath.BankNumber(cpuAddress);
        if (bank is >= LoRomMemoryBankLayout.FirstWorkRamBank and <= LoRomMemoryBankLayout.LastWorkRamBank)
            throw new ArgumentOutOfRangeException(nameof(cpuAddress), cpuAddress, $"${cpuAddress:X6} is work RAM, not cartridge ROM.");
        var offset = (bank & SnesBusLayout.MirrorBankMask) * CartridgeFormatDefinitions.LoRomBankByteCount
            + (SnesAddressMath.OffsetInBank(cpuAddress) & (CartridgeFormatDefinitions.LoRomBankByteCount - 1));
        if (offset >= image.Length)
            throw new ArgumentOutOfRangeException(nameof(cpuAddress), cpuAddress, $"${cpuAddress:X6} lies past the {image.Length}-byte cartridge image.");
        return offset;
    }
}

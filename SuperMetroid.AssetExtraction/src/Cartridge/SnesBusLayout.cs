namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// The SNES bus is a 24-bit address space (0x000000 through 0xFFFFFF, bank before
/// offset). In the system banks (below 0x40, and their mirrors from 0x80), offsets
/// 0x8000-0xFFFF are cartridge ROM and offsets 0x0000-0x1FFF mirror the first 8 KiB
/// of work RAM; the offsets between hold hardware registers.
///
/// This layout reports only address ranges; the caller checks the file size.
/// </summary>
public static partial class SnesBusLayout
{
    /// <summary>
    /// Highest valid 24-bit bus address, bank 0xFF offset 0xFFFF.
    /// </summary>
    public const int MaximumAddress = 0xFFFFFF;

    /// <summary>
    /// Offset at which cartridge ROM begins within a bank.
    /// </summary>
    public const int RomWindowStart = 0x8000;

    /// <summary>
    /// Offset below which a system bank mirrors the first 8 KiB of work RAM.
    /// </summary>
    public const int WorkRamMirrorEnd = 0x2000;

    /// <summary>
    /// Mask that folds the upper banks (0x80-0xFF) onto the lower ones.
    /// </summary>
    public const int MirrorBankMask = 0x7F;

    /// <summary>
    /// Bank below which, after <see cref="MirrorBankMask"/>, a bank carries the
    /// work-RAM mirror in its lowest offsets.
    /// </summary>
    public const int SystemBankLimit = 0x40;
}

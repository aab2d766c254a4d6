namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// Names which part of the SNES address space a DMA source can really read.
///
/// Work RAM is decoded from either its own bank pair ($7E-$7F, its complete
/// 128 KiB) or the mirror that every system bank carries in its first 8 KiB.
/// Everything else below $8000 is treated as unmapped.
/// </summary>
internal static partial class SnesDmaSourceMap
{
    internal static SnesDmaSourceKind Classify(SnesAddress address)
    {
        int bank = address.Bank;
        int offset = address.Offset;

        // Banks 0x7E-0x7F are work RAM at every offset, so this test must come before the
        // ROM-window test below.
        if (bank is >= 0x7E and <= 0x7F)
        {
            return SnesDmaSourceKind.WorkRam;
        }

        // Folds 0x80-0xFF onto 0x00-0x7F; 0x81 becomes 0x01, a system bank, while 0xC1 becomes
        // 0x41, which is not.
        bool busAlias = (bank & SnesBusLayout.MirrorBankMask) < SnesBusLayout.SystemBankLimit;
        if (busAlias && offset < SnesBusLayout.WorkRamMirrorEnd)
        {
            return SnesDmaSourceKind.WorkRam;
        }

        if (offset < SnesBusLayout.RomWindowStart)
        {
            return SnesDmaSourceKind.Unmapped;
        }

        return SnesDmaSourceKind.Cartridge;
    }
}

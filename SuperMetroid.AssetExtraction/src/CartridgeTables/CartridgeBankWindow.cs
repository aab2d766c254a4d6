using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>
/// Forms bus addresses inside the bank of a bus cell.
///
/// The bank is taken from <c>window.Address</c>; the offset is supplied by the caller
/// rather than taken from that address.
/// </summary>
internal static partial class CartridgeBankWindow
{
    /// <summary>
    /// The access the code makes for an offset inside this bank.
    /// </summary>
    internal static int At(CpuBusCell window, int offset)
    {
        // OR joins cleanly only for offsets 0-0xFFFF; bank 0x8F with offset 0x1234 gives 0x8F1234.
        return SnesAddressMath.BankBase(window.Address) | offset;
    }
}

using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Operand helpers for library-background instructions: the addressing of the sky's data
/// pages and the destination words a transfer writes to.
/// </summary>
internal static partial class LibraryBackgroundOperands
{
    // Sky data pages 0..6 lie $800 apart, starting at $8AB180.
    internal static int SkyPageAddress(int page) =>
        0x8A_B180 + Ensure.BetweenInclusive(0, 6, page) * 2048;

    /// <summary>
    /// The destination word a library-background transfer to <paramref name="destination"/>
    /// writes.
    /// </summary>
    internal static ushort DestinationWord(LibraryBackgroundDestination destination)
    {
        // The table decides which destinations are valid. Any destination missing from it throws
        // here instead of returning a default zero word.
        if (!RoomBackgroundSourceDefinitions.DestinationWords.TryGetValue(destination, out var word)) {
            throw new ArgumentOutOfRangeException(nameof(destination), destination,
                "Not a library-background transfer's destination.");
        }

        return word;
    }
}

/*
 * Lists the HUD source addresses in bank 0x80. A nested class holds the message-box addresses in
 * bank 0x85.
 */
namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class HudSourceDefinitions
{
    internal const int TopRow = 0x80988B;
    internal const int Template = 0x8098CB;
    internal const int Icons = 0x8099A3;
    internal const int HealthDigits = 0x809DBF;
    internal const int AmmoDigits = 0x809DD3;
    internal const int AutoReserve = 0x80998B;
    /// <summary>
    /// Offset of 0x0C, kept separate from the AutoReserve address.
    /// </summary>
    internal const int AutoReserveEmptyOffset = 0x0C;

    internal static class Messages
    {
        /// <summary>
        /// Each message definition takes 6 bytes.
        /// </summary>
        internal const int DefinitionTable = 0x85869B;
        internal const int DefinitionBytes = 6;
        internal const int LargeBorder = 0x858000;
        internal const int SmallBorder = 0x858040;
        internal const int SaveSelectionTilemap = 0x859581;
        /// <summary>
        /// The Yes and No source words are 0x20 apart.
        /// </summary>
        internal const int SaveSelectionYesSourceWord = 0x20;
        internal const int SaveSelectionNoSourceWord = 0x40;
        internal const int BankBase = 0x850000;
    }
}

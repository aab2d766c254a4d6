namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>
/// Inventory for future source/runtime comparison; these tables are not promoted yet.
/// </summary>
internal static partial class RoomFxBankSourceDefinitions
{
    /// <summary>
    /// Offset zero of banks 0x8A and 0x8D, the start of each bank.
    /// </summary>
    internal const int Tilemaps = 0x8A0000;
    internal const int PaletteFx = 0x8D0000;
}

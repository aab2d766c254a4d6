/*
 * Fixes the tilemap bank and control words and returns each save slot's label word.
 */
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.AssetExtraction.Frontend;

internal static partial class FileSelectTilemapFormat
{
    public const int Bank = 0x81_0000;
    public const ushort End = 0xFFFF;
    public const ushort NextRow = 0xFFFE;

    /// <summary>
    /// The unsigned cast turns a negative slot into a large value, so it fails the same bound
    /// check.
    /// </summary>
    public static ushort SlotLabel(int slot) =>
        (uint)slot < SaveSlots.All.Count
            ? FileSelectTilemapSourceDefinitions.SlotLabels[slot]
            : throw new ArgumentOutOfRangeException(nameof(slot));
}

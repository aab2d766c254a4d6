/*
 * Classifies cell indices of a 32-by-32 grid, where row is index / 32 and column is index % 32.
 * Label cells are several rectangles. Reserve cells are two rows plus three extra cells.
 * Live-owned cells add a 17-by-8 block, and the public check drops the label cells from that set.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Frontend.Pause;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

public static partial class PauseEquipmentBaseTiles
{
    internal static bool IsEquipmentLabelCell(int cell)
    {
        // The uint cast makes negative indices wrap to large values, so one test rejects both
        // ends.
        if ((uint)cell >= 1024)
            return false;
        int row = cell / 32;
        int column = cell % 32;
        if (row is >= 16 and <= 20 && column is >= 4 and < 13)
            return true;
        return column is >= 21 and < 30
            && (row is >= 19 and <= 21 || row is >= 13 and <= 16 || row is 9 or 10);
    }

    static bool IsReserveCell(int cell)
    {
        // Checked before the bounds test; cells 392–394 are row 12, columns 8–10.
        if ((uint)(cell - 392) < 3)
            return true;
        if ((uint)cell >= 1024)
            return false;
        int rowReserve = cell / 32;
        if (rowReserve is not (10 or 11))
            return false;

        int columnReserve = cell % 32;
        return columnReserve is >= 4 and < 11;
    }

    internal static bool IsLiveOwnedCell(int cell)
    {
        if (IsEquipmentLabelCell(cell) || IsReserveCell(cell))
            return true;
        // 236 is row 7, column 12, so this keeps rows 7–23 and columns 12–19. A column below 12
        // wraps to an offset % 32 of 20 or more.
        int offset = cell - 236;
        return offset >= 0 && offset / 32 < 17 && offset % 32 < 8;
    }

    public static bool IsNonInventoryLiveOwnedCell(int cell) =>
        IsLiveOwnedCell(cell) && !IsEquipmentLabelCell(cell);
}

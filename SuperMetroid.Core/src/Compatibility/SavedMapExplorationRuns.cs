/*
 * Decides whether a map cell is kept by checking the aligned run of RunCellCount cells in its row;
 * any explorable cell in the run keeps it.
 */
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Compatibility;
public static partial class SavedMapExplorationRuns
{
    public const int RunCellCount = 8;
    public static bool IsKept(
        Func<Position16<MapTiles>, bool> isExplorable,
        Position16<MapTiles> cell)
    {
        Ensure.NotNull(isExplorable, nameof(isExplorable));
        // For example, X 13 gives firstCell 8, so cells 8 to 15 are checked.
        int firstCell = (cell.X / RunCellCount) * RunCellCount;
        for (int c = firstCell; c < firstCell + RunCellCount; c++)
        {
            if (isExplorable(new Position16<MapTiles>(c, cell.Y)))
            {
                return true;
            }
        }
        return false;
    }
}

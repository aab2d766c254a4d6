/*
 * Builds the intro Mother Brain room's collision grid row by row, asking Block for the kind of
 * each cell.
 */
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Places the supplemental Mother Brain and Zebes footholds as ordinary room collision.
/// </summary>
internal static partial class IntroMotherBrainCollision
{
    /// <summary>
    /// Earlier arms win. Rows 1 and 13 are fully solid, and rows 2–12 are solid left of their
    /// contour width. Rows 2 and 3 form a tip: column 9, then columns 8–10. Column 9 from row 8 and
    /// columns 12 up on rows 8–9 are solid, with Slope on row 8. Everything else, including rows 0,
    /// 14 and 15, is air.
    /// </summary>
    private static PlainTerrainBlock Block(int row, int column) => (row, column) switch {
        (1, _) or (13, _) => PlainTerrainBlock.Solid,
        _ when row is > 1 and < 13 && column < IntroMotherBrainCollisionDefinitions.LeftContourWidths[row - 2]
            => PlainTerrainBlock.Solid,
        _ when row - 2 is 0 or 1 && Math.Abs(column - 9) <= row - 2 => PlainTerrainBlock.Solid,
        _ when column == 9 && row is >= 8 and < 13 || column >= 12 && row is >= 8 and <= 9
            => row is 8 ? PlainTerrainBlock.Slope : PlainTerrainBlock.Solid,
        _ when row == 12 && column == 10 => PlainTerrainBlock.Solid,
        _ => PlainTerrainBlock.Air,
    };

    internal static PlainTerrainBlock[] CreateCollision() {
        var blocks = new PlainTerrainBlock[IntroMotherBrainCollisionDefinitions.Columns * IntroMotherBrainCollisionDefinitions.RoomRows];
        for (var row = 0; row < IntroMotherBrainCollisionDefinitions.RoomRows; row++) {
            for (var column = 0; column < IntroMotherBrainCollisionDefinitions.Columns; column++)
                blocks[row * IntroMotherBrainCollisionDefinitions.Columns + column] = Block(row, column);
        }
        return blocks;
    }
}

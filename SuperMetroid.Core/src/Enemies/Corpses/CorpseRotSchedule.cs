using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// One corpse's rotting: each row's own delay, counted in updates, and its fall of a
/// number of rows each update once it begins. The schedule is saved with the room's state.
/// </summary>
public sealed partial class CorpseRotSchedule : IStateGraphNode
{
    public CorpseRotSchedule(int rowCount)
    {
        ArgumentOutOfRangeException.ThrowIfLessThan(rowCount, CorpseRotScheduleDefinitions.FewestRows);
        // Index i starts at pixel row rowCount-1-i with a delay of 2i updates. With 4 rows, index
        // 0 is pixel row 3 with delay 0, and index 3 is pixel row 0 with delay 6. The bottom row
        // goes first.
        Rows = [.. Enumerable.Range(0, rowCount)
            .Select(row => new CorpseRowFall(
                rowCount - 1 - row,
                row * CorpseRotScheduleDefinitions.DelayUpdatesPerRow))];
    }

    /// <summary>The rows, in the order they begin to fall.</summary>
    internal IReadOnlyList<CorpseRowFall> Rows { get; }

    private int LastRow => Rows.Count - 1;

    /// <summary>The first row whose lead-in moves it rather than erasing it.</summary>
    private int FirstMovingLeadInRow => LastRow - CorpseRotScheduleDefinitions.RowsFallenPerMove;

    /// <summary>
    /// Advances every row that has not fallen one update. A row still in its delay is
    /// reported during its lead-in, erased or moved; a falling row is moved and advanced.
    /// Each row that reaches the bottom is reported. Returns false once the last row has
    /// fallen, otherwise true.
    /// </summary>
    public bool Step(Action<int, CorpseRowOperation> moveRow, Action<int> rowFallen)
    {
        Ensure.NotNull(moveRow);
        Ensure.NotNull(rowFallen);

        for (int index = 0; index < Rows.Count; index++)
        {
            CorpseRowFall fall = Rows[index];
            if (fall.HasFallen)
            {
                continue;
            }

            if (fall.Delay.IsRunning)
            {
                fall.Delay.Count();
                // The countdown is taken before the test, so the lead-in is the updates that leave
                // fewer than LeadInUpdates after this one. Only the last two indexes move during
                // it; earlier ones are erased.
                if (fall.Delay.UpdatesLeft < CorpseRotScheduleDefinitions.LeadInUpdates)
                {
                    moveRow(fall.PixelRow, index < FirstMovingLeadInRow
                        ? CorpseRowOperation.EraseHeld
                        : CorpseRowOperation.Move);
                }
                continue;
            }

            // The row is moved in the same update it is reported fallen.
            moveRow(fall.PixelRow, CorpseRowOperation.Move);
            int nextPixelRow = fall.PixelRow + CorpseRotScheduleDefinitions.FallPixelsPerUpdate;
            // The bound is LastRow, counted in rows. With 4 rows, a row at pixel 0 goes to 2, then
            // to 4, and 4 is reported fallen.
            if (nextPixelRow < LastRow)
            {
                fall.PixelRow = nextPixelRow;
                continue;
            }

            rowFallen(index);
            // The last index starts highest and waits longest, so it reaches the bottom after
            // every other row. It is never marked fallen, because Step stops here.
            if (index == LastRow)
            {
                return false;
            }

            fall.HasFallen = true;
        }

        return true;
    }
}

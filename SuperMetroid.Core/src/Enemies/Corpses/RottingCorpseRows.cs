/*
 * Tracks which source pixel row each corpse row shows, starting as identity (row i shows i), and
 * rebuilds Shown after every move.
 */
namespace SuperMetroid.Core.Enemies.Corpses;

internal sealed partial class RottingCorpseRows : IStateGraphNode
{
    private readonly int?[] rows;

    internal RottingCorpseRows(int rowCount)
    {
        ArgumentOutOfRangeException.ThrowIfLessThan(rowCount, 1);

        rows        = new int?[rowCount];
        for (int index = 0; index < rowCount; index++) rows[index] = index;
        Shown       = CorpseRotRows.Of(rows);
    }

    internal void MoveRow(int row, CorpseRowOperation operation)
    {
        if (row < 0 || row >= rows.Length) throw new ArgumentOutOfRangeException(nameof(row), row, $"The rotting corpse has {rows.Length} pixel rows.");
        var landing     = LandingOf(row);

        // Copying before clearing matters: clearing first would copy null onto the landing row.
        if (landing is not null) rows[landing.Value] = rows[row];
        if (operation is CorpseRowOperation.Move) rows[row] = null;
        Shown       = CorpseRotRows.Of(rows);
    }


    internal CorpseRotRows Shown { get; private set; }

    private int? LandingOf(int row)
    {
        if (row >= rows.Length - 2) return null;
        // Rows 0 to 5 of each group of eight drop one row, rows 6 and 7 drop three: row 5 lands on
        // 6, row 6 on 9.
        int landing     = row + (row % 8 < 6 ? 1 : 3);
        return landing < rows.Length ? landing : null;
    }
}

using System.Linq;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// The rows of a rotting corpse, each either the row it is shown on or gone: a decaying
/// body comes apart a whole row at a time rather than a piece of every row at once.
/// </summary>
internal sealed partial class CorpseRotRows : IStateGraphNode
{
    private readonly int?[] rows;

    private CorpseRotRows(int?[] rows)
    {
        // Every entry must be null or an index inside the body, so Shown never names a row outside
        // it.
        if (rows.Length == 0)
        {
            throw new ArgumentException("A rotting corpse has at least one pixel row.", nameof(rows));
        }
        foreach (int? shown in rows)
        {
            if (shown is { } row && (row < 0 || row >= rows.Length))
            {
                throw new ArgumentException(
                    $"A rotting corpse's row shows row {row} of {rows.Length}.", nameof(rows));
            }
        }
        // The spread builds a new array, so later writes to the caller's array do not reach this
        // instance.
        this.rows = [.. rows];
    }

    /// <summary>The number of rows, whether or not they are still shown.</summary>
    internal int Count => rows.Length;

    /// <summary>
    /// The row of the picture shown on the body's row rather than a blank, or none
    /// where the row has gone.
    /// </summary>
    internal int? Shown(int row)
    {
        // Out-of-range rows throw here. Callers such as CorpseRotDrawing test the range first.
        if (row < 0 || row >= rows.Length)
        {
            throw new ArgumentOutOfRangeException(nameof(row), row, $"The rotting corpse has {rows.Length} rows.");
        }
        return rows[row];
    }

    /// <summary>The rows a corpse shows itself with.</summary>
    internal static CorpseRotRows Of(int?[] shown)
    {
        return new CorpseRotRows(Ensure.NotNull(shown));
    }

    /// <summary>Every row <paramref name="shows"/> a row of, out of <paramref name="rowCount"/>.</summary>
    internal static CorpseRotRows Showing(int rowCount, Func<int, bool> shows)
    {
        Ensure.NotNull(shows);
        // Each kept row shows itself. A rowCount of zero gives an empty array, which the
        // constructor rejects, and a negative one makes Enumerable.Range throw.
        return new CorpseRotRows([.. Enumerable.Range(0, rowCount)
            .Select(row => shows(row) ? (int?)row : null)]);
    }
}

namespace SuperMetroid.AssetExtraction.Assets;

/// <summary>
/// A fixed number of rows, each a fixed number of entries: ten rows of sixteen colours, say.
/// </summary>
internal sealed partial record FixedGridShape(int Rows, int Columns)
{
    /// <summary>Whether <paramref name="rows"/> holds exactly <see cref="Rows"/> rows.</summary>
    internal bool HasRows<TRow>(IReadOnlyCollection<TRow>? rows) => rows is not null && rows.Count == Rows;

    /// <summary>Whether <paramref name="row"/> holds exactly <see cref="Columns"/> entries.</summary>
    internal bool HasColumns<TEntry>(TEntry[]? row) => row is not null && row.Length == Columns;

    /// <summary>Whether <paramref name="rows"/> holds exactly <see cref="Rows"/> rows of <see cref="Columns"/> entries.</summary>
    internal bool Fits<TEntry>(IReadOnlyCollection<TEntry[]>? rows) =>
        HasRows(rows) && rows!.All(row => row is not null && row.Length == Columns);
}

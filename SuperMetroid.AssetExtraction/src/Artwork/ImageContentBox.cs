using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Bounding box of occupied image content, grown row by row.
/// </summary>
internal readonly partial record struct ImageContentBox(
    int Left,
    int Right,
    int Top,
    int Bottom)
{
    internal static ImageContentBox OfRow(ImageRowRun run, int row)
        => new(run.First, run.Last, row, row);

    /// <summary>
    /// Rows must arrive in increasing order: Top is kept and Bottom becomes row, so an earlier row
    /// would shrink the box.
    /// </summary>
    internal ImageContentBox Including(ImageRowRun run, int row)
        => new(
            Math.Min(Left, run.First),
            Math.Max(Right, run.Last),
            Top,
            row);
}

/// <summary>
/// Run of columns occupied on one scanned image row.
/// </summary>
internal readonly partial record struct ImageRowRun(int First, int Last)
{
    /// <summary>
    /// The result also covers any gap between the two runs, e.g. 2..4 with 8..9 gives 2..9.
    /// </summary>
    internal ImageRowRun Spanning(ImageRowRun other)
        => new(
            Math.Min(First, other.First),
            Math.Max(Last, other.Last));
}

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The closing-line wrap of the suit pickup's column sweeps: each sweep narrows a column bound by eight pixels, the result wrapping around the
/// 256-pixel level space.
/// </summary>
public static partial class SuitPickupClosingLineWrap
{
    /// <summary>The 256-pixel level space.</summary>
    internal const int RowColumns = 256;

    /// <summary>Pixels per column sweep.</summary>
    private const int ColumnsPerUpdate = 8;

    /// <summary>The column left bound moved eight pixels right, wrapping around the level space.</summary>
    /// <param name="left">The column left bound, 0 through 255.</param>
    /// <returns>The narrowed left bound, 0 through 255.</returns>
    public static int NarrowedLeft(int left)
    {
        // The range check runs before the arithmetic, which assumes one bound within the 256-pixel
        // space.
        int current = Ensure.BetweenInclusive(0, RowColumns - 1, left, nameof(left));
        // Wraps past the right end: 252 becomes (252 + 8) % 256 = 4.
        return (current + ColumnsPerUpdate) % RowColumns;
    }

    /// <summary>The column right bound moved eight pixels left, wrapping around the level space.</summary>
    /// <param name="right">The column right bound, 0 through 255.</param>
    /// <returns>The narrowed right bound, 0 through 255.</returns>
    public static int NarrowedRight(int right)
    {
        int current = Ensure.BetweenInclusive(0, RowColumns - 1, right, nameof(right));
        // Adding 256 keeps the operand non-negative, because C# % keeps the dividend's sign: 3
        // becomes (3 - 8 + 256) % 256 = 251.
        return (current - ColumnsPerUpdate + RowColumns) % RowColumns;
    }
}

/*
 * Holds three constants: a group width of 8 columns, a count of 6 erased bands, and a 49-entry
 * column order.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class CrocomireMeltDissolveDefinitions
{
    internal const int GroupColumns = 8;
    internal const int ErasedBands = 6;

    /// <summary>
    /// Each value from 0 through 48 appears exactly once, so the order is a permutation of 49
    /// columns.
    /// </summary>
    internal static ReadOnlySpan<int> ColumnOrder => [
        43, 40, 33, 31, 44, 16, 22, 23,
        15, 0, 6, 7, 11, 8, 1, 42,
        12, 36, 46, 45, 26, 20, 29, 35,
        30, 41, 37, 34, 19, 25, 21, 18,
        48, 3, 9, 2, 27, 5, 24, 28,
        17, 10, 4, 13, 47, 14, 32, 38,
        39
    ];
}

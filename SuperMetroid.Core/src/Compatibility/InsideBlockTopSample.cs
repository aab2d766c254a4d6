namespace SuperMetroid.Core.Compatibility;

using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Decides whether a pixel row is sampled inside a block whose water top makes a surface,
/// judged from the block rows of the top, the bottom and the centre between them.
/// </summary>
public static partial class InsideBlockTopSample
{
    /// <summary>
    /// The side of a block in pixels.
    /// </summary>
    private const int BlockPixels = 16;

    /// <summary>
    /// Whether the top and the bottom lie in different blocks and the exclusive-or of their
    /// block rows differs from the block row of the centre.
    /// </summary>
    public static bool IsSampled(int top, int bottom, int centre)
    {
        int first = BlockRow(top);
        int second = BlockRow(bottom);

        // Short-circuits, so when top and bottom share a block row the centre is never
        // range-checked. Example: top 20 and bottom 40 give rows 1 and 2 (exclusive-or 3), and
        // centre 30 gives row 1, so the row is sampled.
        return first != second
            && ((first ^ second) != BlockRow(centre));
    }

    /// <summary>
    /// The block row a pixel row lies in; the pixel row must lie between 0 and 65,535.
    /// </summary>
    private static int BlockRow(int pixel)
    {
        // The range check keeps the pixel non-negative, so dividing by 16 rounds down to the block
        // row.
        return Ensure.BetweenInclusive(0, 65_535, pixel, "pixel")
            / BlockPixels;
    }
}

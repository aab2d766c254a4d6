using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// Scroll data varying linearly with depth below its first line.
/// </summary>
/// <param name="ScrollAbove">The value on the line above the first line.</param>
/// <param name="BaseScroll">The value at the first line.</param>
/// <param name="Slope">The increment per line.</param>
/// <param name="FirstLine">The first line, inclusive.</param>
/// <param name="EndLine">One past the last line, exclusive.</param>
public sealed partial record ScrollStretch(
    int ScrollAbove,
    int BaseScroll,
    int FirstLine,
    int EndLine,
    UnsignedSixteenSixteen Slope) : LineScroll
{
    /// <inheritdoc/>
    public int FirstLine { get; init => field = Ensure.BetweenInclusive(0, 224, value); } = Ensure.BetweenInclusive(0, 224, FirstLine);

    /// <inheritdoc/>
    public int EndLine { get; init => field = Ensure.BetweenInclusive(FirstLine, 224, value); } = Ensure.BetweenInclusive(FirstLine, 224, EndLine);
}

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// What each reach-through-worm bend adds.
/// </summary>
/// <remarks>A bend whose corrected counter passes the 16-bit counter's end makes the next bend add 1 more, as a carry between 16-bit counters does (see <see cref="YappingMawDistanceReach" /> for how distances are measured).</remarks>
internal partial struct YappingMawBendChain : IStateGraphNode
{
    /// <summary>
    /// The 16-bit counter's width.
    /// </summary>
    private const int CoordinateCount = 0x10000;

    /// <summary>
    /// Whether the previous bend's counter passed the counter's end.
    /// </summary>
    private bool previousPassedEnd;

    /// <summary>
    /// An offset held the way a 16-bit counter holds it.
    /// </summary>
    internal static int Held(int offset) => CoordinateAxis.Wrap(offset);

    /// <summary>
    /// The signed value of a counter held the way it is.
    /// </summary>
    internal static int Offset(int held) => CoordinateAxis.AsSigned(held);

    /// <summary>
    /// The value one bend's counter reads.
    /// </summary>
    /// <param name="offset">The raw offset the bend measures, in a 16-bit counter's range.</param>
    /// <param name="correction">What the bend's own code adds, in a 16-bit counter's range.</param>
    internal int Corrected(int offset, int correction)
    {
        // Both inputs stay within 16 bits, so the sum with its carry tops out at 0x1FFFF and
        // passes the end at most once.
        Ensure.BetweenInclusive(0, 0xFFFF, offset, nameof(offset));
        Ensure.BetweenInclusive(0, 0xFFFF, correction, nameof(correction));
        // The flag still holds the previous bend's result here, so it must be read before the next
        // line overwrites it.
        var corrected = offset + correction + (previousPassedEnd ? 1 : 0);
        // Example: 0xFFF0 + 0x20 = 0x10010 reads as 0x0010 and makes the next bend add 1.
        previousPassedEnd = corrected >= CoordinateCount;
        return CoordinateAxis.Wrap(corrected);
    }
}

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The quarter a solid neighbour sends a warped Multiviola off, reading only its own heading.
/// </summary>
public static partial class MultiviolaQuarterBounce
{
    private const int QuartersPerTurn = 4;

    /// <summary>
    /// The heading once turned off a wall: the first and second quarters trade places,
    /// as do the third and fourth.
    /// </summary>
    public static TrigonometryAngle OffWall(TrigonometryAngle heading)
    {
        // Quarters 0 and 1 swap, as do quarters 2 and 3.
        int quarter = QuarterOf(heading);
        return InQuarter(heading, quarter % 2 == 0
            ? (quarter + 1) % QuartersPerTurn
            : (quarter + QuartersPerTurn - 1) % QuartersPerTurn);
    }

    /// <summary>
    /// The heading once turned off a floor or a ceiling: the mirror image.
    /// </summary>
    public static TrigonometryAngle OffFloorOrCeiling(TrigonometryAngle heading)
    {
        int quarter = QuarterOf(heading);
        // Quarters 0 and 3 swap, as do quarters 1 and 2.
        return InQuarter(heading, QuartersPerTurn - 1 - quarter);
    }

    private static int QuarterOf(TrigonometryAngle heading) =>
        heading.RawValue / TrigonometryAngle.QuarterTurn.RawValue;

    /// <summary>
    /// The offset within the quarter carries over, so a heading 10 into quarter 2 lands 10 into
    /// quarter 3 off a wall.
    /// </summary>
    private static TrigonometryAngle InQuarter(TrigonometryAngle heading, int quarter) =>
        new(quarter * TrigonometryAngle.QuarterTurn.RawValue +
            heading.RawValue % TrigonometryAngle.QuarterTurn.RawValue);
}

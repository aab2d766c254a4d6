using System.Collections.Immutable;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// A slope shape as a raw 16-value table, exactly as in the shape tables at E1:E401
/// (TABLE ND-C). Heights are measured from the bottom of the 16-pixel standard block:
/// up to <see cref="BelowBlockHeight"/> additional pixels underground, 0 being
/// level with the canonical block. Column 0 is the LEFT edge of the block as stored;
/// mirroring happens later, at the shape's use.
/// </summary>
[StateGraph]
public sealed partial class SlopeShape : IStateGraphNode
{
    /// <summary>Block width in pixels; column count of every slope shape.</summary>
    public const int Columns = 16;

    /// <summary>Maximum pixels below true block level, from the shape tables.</summary>
    public const int BelowBlockHeight = 20;

    [StateGraph]
    readonly ImmutableArray<int> heights;

    internal SlopeShape(
        string name,
        SlopeShapeKind kind,
        ImmutableArray<int> heights,
        SpeedShare groundedSpeedShare,
        SpeedShare crawlerTangentShare)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(name);

        // A default ImmutableArray has no backing array and would throw on Length, so IsDefault is
        // tested first; tables of any length other than 16 are rejected.
        if (heights.IsDefault || heights.Length != Columns)
        {
            throw new ArgumentException($"Slope shape {name} needs one height for each of the {Columns} columns.", nameof(heights));
        }

        foreach (int height in heights)
        {
            // Every height must lie in 0 through 20 inclusive, so HeightAt can never return a
            // value outside that range.
            Ensure.BetweenInclusive(0, BelowBlockHeight, height, nameof(height));
        }

        Name = name;
        // IsSquare comes only from the kind argument, not from the heights; an undefined kind
        // throws.
        IsSquare = kind switch
        {
            SlopeShapeKind.Square => true,
            SlopeShapeKind.Profile => false,
            _ => throw new ArgumentOutOfRangeException(nameof(kind), kind, "Undefined slope shape kind.")
        };
        // The array is immutable, so the heights checked above cannot change afterwards.
        this.heights = heights;
        GroundedSpeedShare = groundedSpeedShare;
        CrawlerTangentShare = crawlerTangentShare;
    }

    public string Name { get; }

    /// <summary>Whether the shape is one of the four square slopes (TABLE ND-C).</summary>
    public bool IsSquare { get; }

    /// <summary>
    /// The one of the four squares this shape matches column for column, if any.
    /// </summary>
    public SquareSlopeShape? SquareQuarters { get; init; }

    /// <summary>
    /// Share of the speed applied for grounded contact over these columns.
    /// </summary>
    public SpeedShare GroundedSpeedShare { get; }

    /// <summary>
    /// Share applied to horizontal Crawler tangent speed over these columns.
    /// </summary>
    public SpeedShare CrawlerTangentShare { get; }

    /// <summary>
    /// Height of this shape at <paramref name="column"/> (0 = left edge of the
    /// standard-block frame), measured below block level.
    /// </summary>
    public int HeightAt(int column) => heights[Ensure.BetweenInclusive(0, Columns - 1, column, nameof(column))];

    public override string ToString() => Name;
}

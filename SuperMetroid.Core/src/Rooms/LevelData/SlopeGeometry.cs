namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// A slope shape seen in one specific horizontal/vertical reading.
/// </summary>
[StateGraph]
public readonly partial record struct SlopeGeometry : IEquatable<SlopeGeometry>, IStateGraphNode
{
    public SlopeGeometry(SlopeShape shape, BlockMirroring mirroring)
    {
        Shape = Ensure.NotNull(shape);
        // Only None through Both are accepted, so an out-of-range cast value fails here instead of
        // reaching the flip checks.
        Mirroring = mirroring is >= BlockMirroring.None and <= BlockMirroring.Both
            ? mirroring
            : throw new ArgumentOutOfRangeException(nameof(mirroring), mirroring, "Undefined slope mirroring.");
    }

    public SlopeShape Shape { get; }

    public BlockMirroring Mirroring { get; }

    /// <summary>
    /// Whether the geometry is one of the non-square slopes (Sources/Rooms/README.md).
    /// </summary>
    public bool IsNonSquare => !Shape.IsSquare;

    /// <summary>
    /// Both flip properties read the same stored Mirroring value.
    /// </summary>
    public bool FlipsHorizontally =>
        Mirroring.HasFlag(BlockMirroring.Horizontal);

    public bool FlipsVertically =>
        Mirroring.HasFlag(BlockMirroring.Vertical);

    public override string ToString() => $"{Shape} ({Mirroring})";
}

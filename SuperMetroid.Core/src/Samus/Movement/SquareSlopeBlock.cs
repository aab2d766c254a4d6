using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>One authored block whose identity matches a square-slope shape.</summary>
/// <remarks>Read structure decides the square identity exactly once; quadrant,
/// parity, and footing lookups then use the retained typed identity.</remarks>
internal readonly partial record struct SquareSlopeBlock(
    SquareSlopeShape Shape,
    RoomBlockBehavior Behavior)
{
    internal static SquareSlopeBlock? Of(RoomBlockBehavior behavior)
    {
        // Blocks whose slope shape has no square quarters yield null, so callers skip quadrant and
        // solidity lookups for them.
        if (behavior.Slope.Shape.SquareQuarters is not { } shape)
        {
            return null;
        }

        return new SquareSlopeBlock(shape, behavior);
    }

    internal SquareSlopeQuadrant Showing(SquareSlopeColumnHalf column, SquareSlopeRowHalf row) =>
        SquareSlopeQuadrant.Showing(Behavior, column, row);

    /// <summary>
    /// Solidity uses the shape captured in Of, not a fresh read of Behavior.
    /// </summary>
    internal bool IsSolid(SquareSlopeQuadrant quadrant) =>
        SquareSlopes.IsSolid(Shape, quadrant);
}

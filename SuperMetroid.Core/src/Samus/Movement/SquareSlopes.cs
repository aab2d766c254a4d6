namespace SuperMetroid.Core.Samus.Movement;

using System;
using System.Collections.Generic;
using Core;
using Rooms.LevelData;
using Spatial;

/// <summary>
/// One half-unit grid cell of a slope square: the left or right half of the block's width and the
/// upper or lower half of its height.
/// </summary>
/// <remarks>
/// A <see cref="SquareSlopeShape"/>'s solid cells are described relative to the block's definition, in
/// terms of these quadrants. The slope's own flips then place them within the block in the end.
/// </remarks>
public readonly partial record struct SquareSlopeQuadrant
{
    /// <summary>
    /// Creates a quadrant.
    /// </summary>
    internal SquareSlopeQuadrant(SquareSlopeColumnHalf column, SquareSlopeRowHalf row)
    { Column = column; Row = row; }

    /// <summary>The half of the block's width.</summary>
    public SquareSlopeColumnHalf Column { get; init; }

    /// <summary>The half of the block's height.</summary>
    public SquareSlopeRowHalf Row { get; init; }

    /// <summary>Whether <see cref="Column"/> is the right half of the block.</summary>
    public bool Right => Column == SquareSlopeColumnHalf.Right;
    /// <summary>Whether <see cref="Row"/> is the lower half of the block.</summary>
    public bool Bottom => Row == SquareSlopeRowHalf.Bottom;

    /// <summary>The quadrant in the other half of the block's width.</summary>
    public SquareSlopeQuadrant OtherColumn { get => this with { Column = Opposite(Column) }; }

    /// <summary>The quadrant in the other half of the block's height.</summary>
    public SquareSlopeQuadrant OtherRow { get => this with { Row = Opposite(Row) }; }

    /// <summary>
    /// The half of a block's width that a subblock x coordinate (in 16ths relative to the block's left
    /// boundary) falls in.
    /// </summary>
    public static SquareSlopeColumnHalf ColumnFor(int x)
            => RoomGridConversions.InSecondHalfOfBlock(x) ? SquareSlopeColumnHalf.Right : SquareSlopeColumnHalf.Left;

    /// <summary>
    /// The half of a block's height that a subblock y coordinate (in 16ths relative to the block's top
    /// boundary) falls in.
    /// </summary>
    public static SquareSlopeRowHalf RowFor(int y)
            => RoomGridConversions.InSecondHalfOfBlock(y) ? SquareSlopeRowHalf.Bottom : SquareSlopeRowHalf.Top;

    /// <summary>
    /// The half of a block's width that a half-unit grid index falls in.
    /// </summary>
    public static SquareSlopeColumnHalf ColumnOfHalf(int half)
            => RoomGridConversions.IsBlockSecondHalf(half) ? SquareSlopeColumnHalf.Right : SquareSlopeColumnHalf.Left;

    /// <summary>
    /// The half of a block's height that a half-unit grid index falls in.
    /// </summary>
    public static SquareSlopeRowHalf RowOfHalf(int half)
            => RoomGridConversions.IsBlockSecondHalf(half) ? SquareSlopeRowHalf.Bottom : SquareSlopeRowHalf.Top;

    /// <summary>
    /// Where a definition-space <paramref name="column"/> and <paramref name="row"/> are found on a slope
    /// square with <paramref name="behavior"/>: the slope's flips move every solid cell, so Samus's
    /// contact is described by where on the displayed block they land.
    /// </summary>
    public static SquareSlopeQuadrant Showing(
        RoomBlockBehavior behavior, SquareSlopeColumnHalf column, SquareSlopeRowHalf row)
        => new(behavior.Slope.FlipsHorizontally ? Opposite(column) : column,
               behavior.Slope.FlipsVertically ? Opposite(row) : row);

    /// <summary>
    /// Each column half maps to the other, so taking the opposite twice gives back the original:
    /// Left becomes Right, then Left again.
    /// </summary>
    private static IdentityTable<SquareSlopeColumnHalf, SquareSlopeColumnHalf> OppositeByColumn
    {
        // Built on the first read and kept in the property's backing field, so every later read
        // reuses the same table.
        get => field ??=
            new(new Dictionary<SquareSlopeColumnHalf, SquareSlopeColumnHalf>
                      { [SquareSlopeColumnHalf.Left] = SquareSlopeColumnHalf.Right,
                        [SquareSlopeColumnHalf.Right] = SquareSlopeColumnHalf.Left });
    }

    /// <summary>
    /// Both Showing and OtherColumn go through this, so a horizontal flip and a column swap always
    /// agree on which half is the other one.
    /// </summary>
    private static SquareSlopeColumnHalf Opposite(SquareSlopeColumnHalf column) => OppositeByColumn[column];

    /// <summary>
    /// The same pairing as for columns, applied to rows: Top and Bottom swap places, and swapping
    /// twice returns the starting row.
    /// </summary>
    private static IdentityTable<SquareSlopeRowHalf, SquareSlopeRowHalf> OppositeByRow
    {
        // Built on the first read and kept in the backing field, like the column table.
        get => field ??=
            new(new Dictionary<SquareSlopeRowHalf, SquareSlopeRowHalf>
                      { [SquareSlopeRowHalf.Top] = SquareSlopeRowHalf.Bottom,
                        [SquareSlopeRowHalf.Bottom] = SquareSlopeRowHalf.Top });
    }

    /// <summary>
    /// Used by Showing for vertical flips and by OtherRow.
    /// </summary>
    private static SquareSlopeRowHalf Opposite(SquareSlopeRowHalf row) => OppositeByRow[row];
}

/// <summary>
/// The solidity of a <see cref="SquareSlopeShape"/> at each of the four quadrants just inside its
/// block's boundaries.
/// </summary>
public static partial class SquareSlopes
{
    /// <summary>The solid-quadrant check of each shape.</summary>
    private static IdentityTable<SquareSlopeShape, Func<SquareSlopeQuadrant, bool>> SolidQuadrants
    {
        // Each check tests only Bottom and Right, so every shape's solid part lies toward the
        // lower right in definition space, and the slope's flips supply the other orientations.
        // AllButTopLeft, for example, is solid in three quadrants and open only at the left column
        // of the top row, while Full is solid in all four.
        get => field ??=
            new(new Dictionary<SquareSlopeShape, Func<SquareSlopeQuadrant, bool>>
            {
                [SquareSlopeShape.BottomHalf] = quadrant => quadrant.Bottom,
                [SquareSlopeShape.RightHalf] = quadrant => quadrant.Right,
                [SquareSlopeShape.BottomRightQuarter] = quadrant => quadrant.Bottom && quadrant.Right,
                [SquareSlopeShape.AllButTopLeft] = quadrant => quadrant.Bottom || quadrant.Right,
                [SquareSlopeShape.Full] = quadrant => true
            });
    }

    /// <summary>Whether <paramref name="shape"/> is solid at <paramref name="quadrant"/>.</summary>
    public static bool IsSolid(SquareSlopeShape shape, SquareSlopeQuadrant quadrant)
        => SolidQuadrants[shape](quadrant);
}

/*
 * Builds block shapes: arrays of cells that each pair a block offset with a collision type. The
 * simple builders (single block, line, rectangle, parent with children) lay cells out from the
 * origin. Moved and Joined shift existing shapes and concatenate them into larger ones. Every
 * builder returns a new shape except Block, which returns a cached shape per collision type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Spatial;
using BlocksOffset = SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomBlocks>;
using BlocksExtent = SuperMetroid.Core.Spatial.Extent16<SuperMetroid.Core.Spatial.RoomBlocks>;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class RoomBlockShapes
{
    /// <summary>
    /// This is built once over every defined collision value, so Block returns the same shape
    /// instance on every call for a given collision.
    /// </summary>
    private static readonly Dictionary<LevelData.RoomCollisionType, RoomBlockShape> Blocks
        = System.Enum.GetValues<LevelData.RoomCollisionType>()
            .ToDictionary(
                collision => collision,
                collision => new RoomBlockShape([new RoomBlockShapeCell(BlocksOffset.Zero, collision)]));

    /// <summary>
    /// A value outside the enum's defined members has no entry, so the dictionary lookup throws
    /// KeyNotFoundException.
    /// </summary>
    internal static RoomBlockShape Block(LevelData.RoomCollisionType collision) =>
        Blocks[collision];

    internal static RoomBlockShape Line(
        Axis axis,
        params IReadOnlyList<LevelData.RoomCollisionType> collisions)
    {
        RoomBlockShapeCell[] cells = new RoomBlockShapeCell[collisions.Count];
        for (int index = 0; index < cells.Length; index++)
        {
            // Cell i sits i blocks right or down from the origin. The axis is only checked inside
            // the loop, so an empty list returns an empty shape even for an undefined axis.
            BlocksOffset cell = axis switch
            {
                Axis.Horizontal => new BlocksOffset(index, 0),
                Axis.Vertical => new BlocksOffset(0, index),
                _ => throw new System.ArgumentOutOfRangeException(nameof(axis), axis, "Undefined axis.")
            };
            cells[index] = new RoomBlockShapeCell(cell, collisions[index]);
        }
        return new RoomBlockShape(cells);
    }

    internal static RoomBlockShape Rectangle(BlocksExtent size, LevelData.RoomCollisionType collision)
    {
        // Cells are laid out row by row: a 3 by 2 size gives 6 cells, and cell (2, 1) lands at
        // index 1 * 3 + 2 = 5. The checked product throws on overflow instead of wrapping.
        RoomBlockShapeCell[] cells = new RoomBlockShapeCell[checked(size.X * size.Y)];
        for (int row = 0; row < size.Y; row++)
        {
            for (int column = 0; column < size.X; column++)
            {
                cells[row * size.X + column] = new RoomBlockShapeCell(
                    new BlocksOffset(column, row),
                    collision);
            }
        }
        return new RoomBlockShape(cells);
    }

    internal static RoomBlockShape Rectangle(
        BlocksOffset corner,
        BlocksExtent size,
        LevelData.RoomCollisionType collision) =>
        Moved(Rectangle(size, collision), corner);

    internal static RoomBlockShape Row(int length, LevelData.RoomCollisionType collision) =>
        Line(Axis.Horizontal, DefinitionRun.Repeated(collision, length));

    internal static RoomBlockShape Column(int length, LevelData.RoomCollisionType collision) =>
        Line(Axis.Vertical, DefinitionRun.Repeated(collision, length));

    /// <summary>
    /// Only the offsets change; each cell keeps its collision, and the input shape's array is not
    /// modified.
    /// </summary>
    internal static RoomBlockShape Moved(RoomBlockShape shape, BlocksOffset by) =>
        new(shape.Cells.Select(cell => cell with { Cell = cell.Cell + by }).ToArray());

    internal static RoomBlockShape Joined(params ReadOnlySpan<RoomBlockShape> parts)
    {
        // Parts are concatenated in order without merging, so an offset covered by two parts
        // appears as two cells.
        List<RoomBlockShapeCell> cells = [];
        foreach (RoomBlockShape part in parts)
        {
            cells.AddRange(part.Cells);
        }
        return new RoomBlockShape(cells.ToArray());
    }

    internal static RoomBlockShape Linked(
        LevelData.RoomCollisionType parent,
        IReadOnlyList<BlocksOffset> children)
    {
        RoomBlockShapeCell[] cells = new RoomBlockShapeCell[children.Count + 1];
        // The parent always takes index 0 at the origin, so child i is stored at index i + 1.
        cells[0] = new RoomBlockShapeCell(BlocksOffset.Zero, parent);
        for (int i = 0; i < children.Count; i++)
        {
            // Children on the parent's row (Y == 0) become ShootableAir. Children on any other row
            // become ShootableBlock.
            cells[i + 1] = new RoomBlockShapeCell(
                children[i],
                children[i].Y == 0 ? LevelData.RoomCollisionType.ShootableAir : LevelData.RoomCollisionType.ShootableBlock);
        }
        return new RoomBlockShape(cells);
    }
}

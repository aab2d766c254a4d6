using System.Collections.Immutable;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// The background layer's block grid, as the editor sees it: each block as its picture selector and how
/// that picture is flipped. Read blocks with the indexer, which checks the block.
/// </summary>
public sealed partial class RoomBlockCells
{
    /// <summary>
    /// Validates the shape before assigning.
    /// </summary>
    /// <param name="size">The grid in blocks.</param>
    /// <param name="cells">The blocks' selectors and flips; exactly one for each block of <paramref name="size"/>, in row-major order.</param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// <paramref name="size"/> covers no blocks.
    /// </exception>
    /// <exception cref="ArgumentException">
    /// <paramref name="cells"/> does not hold exactly one entry for each block of <paramref name="size"/>.
    /// </exception>
    public RoomBlockCells(Extent16<RoomBlocks> size, ImmutableArray<RoomBlockCell> cells)
    {
        // Rejected separately because a zero-sized grid with an empty Cells array would pass the
        // length check. So a grid always holds at least one block.
        if (size.X == 0 || size.Y == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(size), size, "A room plane is at least one block along each axis.");
        }
        // One entry per block. For example, a 3×2 grid needs exactly 6 cells.
        Ensure.LengthEqual(cells.AsSpan(), size.X * size.Y);
        Size = size;
        Cells = cells;
    }

    /// <summary>
    /// The grid in blocks.
    /// </summary>
    public Extent16<RoomBlocks> Size { get; }

    /// <summary>
    /// The blocks' selectors and flips; exactly one for each block of <see cref="Size"/>, in row-major order.
    /// </summary>
    public ImmutableArray<RoomBlockCell> Cells { get; }

    /// <summary>
    /// Reads the block at a grid position.
    /// </summary>
    /// <param name="block">A block on the grid.</param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// <paramref name="block"/> lies outside the grid.
    /// </exception>
    public RoomBlockCell this[Position16<RoomBlocks> block]
    {
        get
        {
            // Checked against Size first, so an off-grid position throws with the block named
            // rather than producing an index into Cells.
            if (!Size.Contains(block))
            {
                throw new ArgumentOutOfRangeException(nameof(block), block, "The block lies outside the room plane.");
            }
            // Cells is row-major, so in a grid 3 blocks wide, block (1, 2) is entry 2 × 3 + 1 = 7.
            return Cells[Size.RowMajorIndex(block)];
        }
    }
}

using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Camera-coverage geometry for archetypes whose objects are not simply one 16x16 cell: a
/// tourian statue draws a 3x3 sprite block whose eyes, mouths, and claw tips carry collision.
/// Enemies, glass tubes, resident projectiles, and bomb squids cover only their own block. This
/// geometry touches nothing but the camera's coverage test; objects are never projected into it.
/// </summary>
internal sealed partial class RoomBlockShape : IStateGraphNode
{
    private readonly Dictionary<Offset16<RoomBlocks>, RoomCollisionType> _collisions = [];

    internal RoomBlockShape(params ReadOnlySpan<RoomBlockShapeCell> cells)
    {
        if (cells.IsEmpty)
            throw new ArgumentException("A block shape covers at least one cell.", nameof(cells));
        // TryAdd rejects a repeated cell instead of letting a later entry silently replace the
        // earlier collision.
        foreach (var shapeCell in cells)
            if (!_collisions.TryAdd(shapeCell.Cell, shapeCell.Collision))
                throw new ArgumentException(
                    $"A block shape covers cell {shapeCell.Cell} twice.",
                    nameof(cells)
                );
        // The span is copied, so Cells keeps the caller's order even after the caller's buffer is
        // reused.
        Cells = cells.ToArray();
    }

    internal IReadOnlyList<RoomBlockShapeCell> Cells { get; }

    internal bool Covers(Offset16<RoomBlocks> cell) => _collisions.ContainsKey(cell);

    /// <summary>
    /// Throws for uncovered cells, so callers test Covers first.
    /// </summary>
    internal RoomCollisionType CollisionAt(Offset16<RoomBlocks> cell)
    {
        if (!_collisions.TryGetValue(cell, out var collision))
            throw new ArgumentOutOfRangeException(nameof(cell), cell, "The block shape does not cover this cell.");
        return collision;
    }
}

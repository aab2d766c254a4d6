/*
 * Builds, once in the static constructor, the block-collision shapes a bomb torizo hand applies
 * for each draw kind, and exposes them through a lookup keyed by BombTorizoHandDraw. The intact
 * shape places solid blocks around the hand's origin, and the cleared shape turns a larger
 * surrounding area into air. Both shapes are private and reachable only through the lookup, so any
 * new draw kind needs its own shape built here and a matching entry added to that dictionary.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

internal static partial class BombTorizoHandObjectDrawDefinitions
{
    static BombTorizoHandObjectDrawDefinitions()
    {
        // Eight solid cells filling the 3×3 square from (-1,-1) to (1,1) except the corner cell at
        // (-1,-1).
        IntactHand = new RoomBlockShape(
        [
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, -1), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(1, -1), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(-1, 0), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(1, 0), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(-1, 1), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(1, 1), RoomCollisionType.SolidBlock),
        ]);

        // Sixteen air cells covering the 4×4 square from (-2,-2) to (1,1); it contains every
        // intact cell plus an extra column at x = -2 and an extra row at y = -2, so it covers each
        // cell the intact shape makes solid.
        ClearedHand = new RoomBlockShape(
        [
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(-2, -2), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(-1, -2), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, -2), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(1, -2), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(-2, -1), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(-1, -1), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, -1), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(1, -1), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(-2, 0), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(-1, 0), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(1, 0), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(-2, 1), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(-1, 1), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.Air),
            new RoomBlockShapeCell(new Offset16<RoomBlocks>(1, 1), RoomCollisionType.Air),
        ]);

        // Must be built after both shapes are assigned, since each entry stores the field's
        // current reference; moved earlier, both entries would hold null.
        Shapes = new Dictionary<BombTorizoHandDraw, RoomBlockShape>
        {
            [BombTorizoHandDraw.Intact] = IntactHand,
            [BombTorizoHandDraw.Cleared] = ClearedHand,
        };
    }

    /// <summary>
    /// No initializers, so their values come only from the static constructor above.
    /// </summary>
    private static readonly RoomBlockShape IntactHand;
    private static readonly RoomBlockShape ClearedHand;

    internal static readonly Dictionary<BombTorizoHandDraw, RoomBlockShape> Shapes;
}

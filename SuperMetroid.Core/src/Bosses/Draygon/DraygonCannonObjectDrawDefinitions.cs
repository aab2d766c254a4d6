/*
 * Maps each cannon draw state to the 2x2 block shape it occupies, mirrored by facing. The shield
 * and shield-flash states share a shape whose top cell is a shootable block and whose lower cell
 * is a vertical extension. Every spark state instead shares a damaged shape with a spike block in
 * both rows. In all four shapes the column beside the cannon is air, so only the cannon's own
 * column collides.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

internal static partial class DraygonCannonObjectDrawDefinitions
{
    /// <summary>
    /// Right-facing shapes put their air column at X +1, while the row at Y +1 holds the vertical
    /// extension under the shootable top cell.
    /// </summary>
    private static readonly RoomBlockShape RightShield = new([
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.ShootableBlock),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(1, 0), RoomCollisionType.Air),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.VerticalExtension),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(1, 1), RoomCollisionType.Air)
    ]);
    /// <summary>
    /// When sparks show, both rows of the cannon column turn into spike blocks, replacing the
    /// shootable block and its extension.
    /// </summary>
    private static readonly RoomBlockShape RightDamaged = new([
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.SpikeBlock),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(1, 0), RoomCollisionType.Air),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.SpikeBlock),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(1, 1), RoomCollisionType.Air)
    ]);
    /// <summary>
    /// This mirrors the right shield, with the air column at X -1 instead of X +1; the cannon
    /// column keeps the same top and lower cell types.
    /// </summary>
    private static readonly RoomBlockShape LeftShield = new([
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.ShootableBlock),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(-1, 0), RoomCollisionType.Air),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(-1, 1), RoomCollisionType.Air),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.VerticalExtension)
    ]);
    private static readonly RoomBlockShape LeftDamaged = new([
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.SpikeBlock),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(-1, 0), RoomCollisionType.Air),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(-1, 1), RoomCollisionType.Air),
        new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.SpikeBlock)
    ]);
    /// <summary>
    /// Flash states reuse the shield shape and all four spark phases reuse the damaged shape, so
    /// switching among them changes the picture without changing collision. A draw state missing
    /// from this table has no entry, and using the indexer with it throws KeyNotFoundException.
    /// </summary>
    internal static readonly Dictionary<DraygonCannonDraw, RoomBlockShape> Shapes =
        new Dictionary<DraygonCannonDraw, RoomBlockShape>
        {
            [DraygonCannonDraw.RightShield] = RightShield,
            [DraygonCannonDraw.RightShieldFlash] = RightShield,
            [DraygonCannonDraw.RightSparksFlaring] = RightDamaged,
            [DraygonCannonDraw.RightSparksSpreading] = RightDamaged,
            [DraygonCannonDraw.RightSparksReceding] = RightDamaged,
            [DraygonCannonDraw.RightSparksFlat] = RightDamaged,
            [DraygonCannonDraw.LeftShield] = LeftShield,
            [DraygonCannonDraw.LeftShieldFlash] = LeftShield,
            [DraygonCannonDraw.LeftSparksFlaring] = LeftDamaged,
            [DraygonCannonDraw.LeftSparksSpreading] = LeftDamaged,
            [DraygonCannonDraw.LeftSparksReceding] = LeftDamaged,
            [DraygonCannonDraw.LeftSparksFlat] = LeftDamaged
        };
}

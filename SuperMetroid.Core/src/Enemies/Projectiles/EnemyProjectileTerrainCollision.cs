using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>What a projectile block scan finds in the room's terrain. A block
/// outside the room, or one with no collision block, stops the projectile at its
/// face. A square slope stops it at the first solid quarter across the
/// projectile's extent; a non-square slope stops a vertical move in the
/// projectile's own column on the slope's surface; every other wall block stops
/// it at its face, and anything else passes.</summary>
internal sealed partial class EnemyProjectileTerrainCollision : EnemyProjectileBlockCollision, IStateGraphNode
{
    /// <summary>The rule every projectile terrain scan uses. A singleton: the
    /// rule carries no per-projectile state, so there is one to share, and the
    /// state catalog restores it by identity.</summary>
    internal static EnemyProjectileTerrainCollision Rule { get; } = new();

    /// <summary>
    /// Private, so Rule is the only instance besides the one built on restore.
    /// </summary>
    private EnemyProjectileTerrainCollision()
    {
    }

    /// <summary>
    /// The checks run in order. Leaving the room and having no collision block both stop the
    /// projectile before the block's type is looked at.
    /// </summary>
    protected override EnemyProjectileBlockReaction BlockReaction(RoomLevelData level,
        EnemyProjectileScannedMove move, Position16<RoomBlocks> block, bool firstOfScan)
    {
        if (!level.Size.Contains(block)) return EnemyProjectileBlockReaction.StopsAtFace;
        if (EnemyTerrain.ResolveEnemyCollisionBlock(level, block) is not { } raw) return EnemyProjectileBlockReaction.StopsAtFace;
        EnemyProjectile projectile = move.Projectile;
        Axis crosses = move.Scan.Edge;
        int leadingEdge = move.LeadingEdge;
        switch (raw.CollisionType)
        {
            // Both slope cases must stay above default. IsWall counts Slope as a wall, so a slope
            // that reaches default stops at its face.
            case RoomCollisionType.Slope when raw.Behavior.Slope.Shape.SquareQuarters is { } slope:
            {
                // The scan walks the half blocks the projectile covers across
                // its move, inside this block, and stops at the first solid
                // quarter on the leading edge's column (or row).
                bool horizontal = crosses == Axis.X;
                // The extent is measured across the move: a horizontal move uses the Y centre and
                // radius.
                int center = horizontal ? projectile.Position.Y.Whole : projectile.Position.X.Whole;
                int radius = horizontal ? projectile.Radius.Y : projectile.Radius.X;
                Position16<RoomPixels> blockPixels = RoomGridConversions.ToRoomPixels(block);
                ushort blockStart = horizontal ? blockPixels.Y : blockPixels.X;
                // The projectile's extent is clipped to this block; the upper end is inclusive.
                // For example, centre 40, radius 4 and a block starting at 32 give from = max(32,
                // 36) = 36 and to = min(BlockEnd(32), 43).
                int from = Math.Max(blockStart, center - radius);
                int to = Math.Min(RoomGridConversions.BlockEnd(blockStart), center + radius - 1);
                for (int half = RoomGridConversions.HalfBlockOf(from); half <= RoomGridConversions.HalfBlockOf(to); half++)
                {
                    // A horizontal move keeps the leading edge's column and walks the rows. A
                    // vertical move keeps its row and walks the columns.
                    SquareSlopeQuadrant quadrant = horizontal
                        ? SquareSlopeQuadrant.Showing(raw.Behavior, SquareSlopeQuadrant.ColumnFor(leadingEdge), SquareSlopeQuadrant.RowOfHalf(half))
                        : SquareSlopeQuadrant.Showing(raw.Behavior, SquareSlopeQuadrant.ColumnOfHalf(half), SquareSlopeQuadrant.RowFor(leadingEdge));
                    if (SquareSlopes.IsSolid(slope, quadrant))
                    {
                        int across = horizontal ? projectile.Radius.X : projectile.Radius.Y;
                        // The projectile's near side ends flush with the solid half. For example,
                        // moving positive with across = 4 against a half starting at 40 puts the
                        // edge at 36.
                        return new EnemyProjectileBlockReaction.StopsAligned(move.MovingNegative
                            ? TerrainScanEdges.Edge(RoomGridConversions.HalfBlockEnd(leadingEdge) + across + 1)
                            : TerrainScanEdges.Edge(RoomGridConversions.HalfBlockStart(leadingEdge) - across));
                    }
                }

                // A square slope with no solid quarter under the covered halves lets the
                // projectile through.
                return EnemyProjectileBlockReaction.Passes;
            }
            case RoomCollisionType.Slope when raw.Behavior.Slope.IsNonSquare:
                // Non-square slopes take part only on a vertical scan in the
                // projectile's own column, moving toward the slope's surface.
                if (crosses == Axis.X) return EnemyProjectileBlockReaction.Passes;
                // A non-square slope in another column never stops the projectile, even if the
                // projectile's radius reaches into it.
                if (block.X != RoomGridConversions.PixelToBlock(projectile.Position.X.Whole)) return EnemyProjectileBlockReaction.Passes;
                bool movingNegative = move.MovingNegative;
                // An unflipped slope stops only a positive move; a vertically flipped one stops
                // only a negative move.
                if (movingNegative != raw.Behavior.Slope.FlipsVertically) return EnemyProjectileBlockReaction.Passes;
                // The surface height is read at the projectile's own pixel column.
                int surfaceAfter = EnemyTerrain.ReadNonSquareSlopeHeight(raw.Behavior,
                    RoomGridConversions.OffsetWithinBlock(projectile.Position.X.Whole,
                        raw.Behavior.Slope.FlipsHorizontally));
                int scanLocalEdge = RoomGridConversions.OffsetWithinBlock(leadingEdge, movingNegative);
                // A positive value means the leading edge has not reached the surface. For
                // example, surface 10 with edge offset 6 gives 3, which passes; edge offset 9
                // gives 0, which stops.
                int distanceAboveSurface = surfaceAfter - scanLocalEdge - 1;
                if (distanceAboveSurface > 0)
                {
                    return EnemyProjectileBlockReaction.Passes;
                }
                // The projectile is stopped with its side on the surface. For example, moving
                // positive with slope top 64, surface 10 and radius 4 gives an edge of 70.
                int slopeTop = RoomGridConversions.ToRoomPixels(block).Y;
                return new EnemyProjectileBlockReaction.StopsAligned(movingNegative
                    ? TerrainScanEdges.Edge(RoomGridConversions.BlockEnd(slopeTop) + 1 - surfaceAfter +
                        projectile.Radius.Y)
                    : TerrainScanEdges.Edge(slopeTop + surfaceAfter - projectile.Radius.Y));
            default:
                // Also reached by a slope that is neither square nor non-square, which IsWall
                // stops at its face.
                if (!IsWall(raw.CollisionType)) return EnemyProjectileBlockReaction.Passes;
                return EnemyProjectileBlockReaction.StopsAtFace;
        }
    }

    private static bool IsWall(RoomCollisionType type) => type is
        RoomCollisionType.Slope
        or RoomCollisionType.HorizontalExtension
        or RoomCollisionType.SolidBlock
        or RoomCollisionType.DoorBlock
        or RoomCollisionType.SpikeBlock
        or RoomCollisionType.SpecialBlock
        or RoomCollisionType.ShootableBlock
        or RoomCollisionType.VerticalExtension
        or RoomCollisionType.BombableBlock;

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileTerrainCollision(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileBlockCollision(__writer);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileTerrainCollision(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileTerrainCollision(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileTerrainCollision(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileTerrainCollision(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileBlockCollision(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileTerrainCollision(__visitor);
    }

    [SetsRequiredMembers]
    private EnemyProjectileTerrainCollision(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static new void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyProjectileTerrainCollision))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileTerrainCollision"), static (IStateGraphWriter __writer, EnemyProjectileTerrainCollision __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileTerrainCollision(__writer);
        }, static (IStateGraphReader __reader) =>
        {
            return new EnemyProjectileTerrainCollision(__reader, default);
        }, static (EnemyProjectileTerrainCollision __value, IStateGraphVisitor __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileTerrainCollision(__visitor);
        });
        // The member name is plain text and is not tied to the Rule property by the compiler.
        __registry.Catalog(typeof(EnemyProjectileTerrainCollision), new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileTerrainCollision"), new StateGraphCatalogMember("Rule", () => Rule));
    }
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(EnemyProjectileTerrainCollision));
}

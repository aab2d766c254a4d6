/*
 * Moves enemy bodies through a room's collision blocks one axis at a time and answers attachment
 * and slope-alignment questions. A horizontal or vertical move finds the body's leading edge at
 * the target coordinate and probes each block the body spans along that edge. Each probe follows
 * extension chains to the block actually met and asks a ProbeReader whether that block stops the
 * enemy, handing slopes to the square or non-square slope checks. A clear path stores the target
 * coordinate; a blocked one snaps the body against the block edge with a per-direction fraction.
 * Enemy-breakable spike blocks go to the breakable-terrain collaborator, which spawns a block and
 * lets the enemy pass.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>Enemy tile and collision-block movement.</summary>
internal sealed partial class EnemyTerrain(EnemyBreakableTerrainObjects breakableTerrain)
{
    /// <summary>
    /// Breakable-terrain owner, used only by ReactToEnemySpikeBlock to spawn a block when an enemy
    /// meets a spike it can break.
    /// </summary>
    private readonly EnemyBreakableTerrainObjects _breakableTerrain =
        Ensure.NotNull(breakableTerrain);

    /// <summary>Enemy horizontal movement ignoring non-square slopes.</summary>
    internal bool MoveEnemyHorizontallyIgnoringNonSquareSlopes(RoomLevelData level,
        IEnemyTerrainBody place, SignedSixteenSixteen displacement) =>
        MoveEnemyHorizontally(level, place, displacement, NonSquareSlopes.Ignored);

    /// <summary>Enemy horizontal movement treating non-square slopes as walls.</summary>
    internal bool MoveEnemyHorizontallyTreatingSlopesAsWalls(RoomLevelData level,
        IEnemyTerrainBody place, SignedSixteenSixteen displacement) =>
        MoveEnemyHorizontally(level, place, displacement, NonSquareSlopes.Walls);

    /// Enemy horizontal movement.
    private bool MoveEnemyHorizontally(RoomLevelData level, IEnemyTerrainBody place,
        SignedSixteenSixteen displacement, NonSquareSlopes slopes)
    {
        // A zero displacement returns "not blocked" and leaves the position untouched, fraction
        // included, so no snapping happens.
        if (displacement.IsZero)
            return false;
        // The full fixed-point target, fraction included, is what a clear move stores; only its
        // whole part is used for the scan.
        FixedCoordinate target = place.Position.X.MovedBy(displacement);
        var targetCenter = target.Whole;
        // Moving left, the leading edge is center minus radius; moving right, it is center plus
        // radius minus one, the last pixel inside the body. For example, center 100 and radius 8
        // give 92 going left and 107 going right.
        bool movingLeft = displacement.IsNegative;
        // Leading edge at the target position.
        var targetEdge = TerrainScanEdges.Edge(movingLeft
            ? targetCenter - place.Radius.X
            : targetCenter + place.Radius.X - 1);
        // The probed rows run from the body's current top pixel to its bottom pixel. The vertical
        // extent does not move here, so only the X coordinate uses the target.
        int topEdge = TerrainScanEdges.Edge(place.Position.Y.Whole - place.Radius.Y);
        // lastBlock counts the extra block rows below the one holding the top pixel. If the top
        // and bottom pixels share a block row, it is 0 and exactly one block is probed.
        int lastBlock = RoomGridConversions.WholeBlocksIn(
            TerrainScanEdges.Edge(TerrainScanEdges.Edge(
                place.Position.Y.Whole + place.Radius.Y - 1)
            - RoomGridConversions.BlockStart(topEdge)));
        // Start at the block holding the leading-edge column on the top row. BlockDownRows then
        // steps i rows down from it.
        var startBlock = RoomGridConversions.ToRoomBlock(
            Position16<RoomPixels>.Of(targetEdge, topEdge));
        bool blocked = false;
        for (int i = 0; i <= lastBlock; i++)
        {
            // Probes can have side effects, since a breakable spike spawns a block, so the loop
            // stops at the first solid one. SpanBlock tags a single-block scan as Last, because
            // its Last test comes before First.
            if (EnemyHorizontalProbeIsSolid(level, place,
                BlockScanCycle.BlockDownRows(startBlock, level.Size.X, i),
                targetEdge, SpanBlock(i, lastBlock), slopes))
            {
                blocked = true;
                break;
            }
        }
        // Returning false means "not blocked", and the caller sees the same result as for a zero
        // move.
        if (!blocked)
        {
            // Path clear.
            place.Position = place.Position.WithX(target);
            return false;
        }
        // The snap uses the block holding the target edge, not whichever block in the column
        // stopped the probe.
        if (movingLeft)
        {
            // Reposition against the blocking block's right edge.
            int limit = TerrainScanEdges.Edge(RoomGridConversions.BlockEnd(targetEdge)
                + place.Radius.X + 1);
            // The limit puts the left edge on the first pixel right of that block. It is applied
            // only when it does not move the body right of where it already is; otherwise the
            // whole X stays.
            if (limit <= place.Position.X.Whole)
                place.Position = place.Position.WithWholeX(limit);
            // Either way the fraction is cleared, so a body blocked going left rests at the start
            // of its pixel.
            place.Position = place.Position.WithFractionX(PixelFraction.None);
        }
        else
        {
            // Reposition against the blocking block's left edge.
            int limit = TerrainScanEdges.Edge(RoomGridConversions.BlockStart(targetEdge)
                - place.Radius.X);
            // The limit puts the right edge one pixel left of the block's start. It is applied
            // only if it does not move the body left.
            if (limit >= place.Position.X.Whole)
                place.Position = place.Position.WithWholeX(limit);
            // The fraction is set to Last so a body blocked going right sits as far right as it
            // can within its pixel without crossing into the block.
            place.Position = place.Position.WithFractionX(PixelFraction.Last);
        }
        return true;
    }

    /// Enemy vertical movement.
    internal bool MoveEnemyVertically(RoomLevelData level, IEnemyTerrainBody place,
        SignedSixteenSixteen displacement)
    {
        // Same zero-move rule as the horizontal case: no change and no snap.
        if (displacement.IsZero)
            return false;
        FixedCoordinate target = place.Position.Y.MovedBy(displacement);
        var targetCenter = target.Whole;
        // Negative displacement means upward. The leading edge is the head pixel going up and the
        // bottom pixel going down.
        bool movingUp = displacement.IsNegative;
        // Leading edge at the target position.
        var targetEdge = TerrainScanEdges.Edge(movingUp
            ? targetCenter - place.Radius.Y
            : targetCenter + place.Radius.Y - 1);
        int leftEdge = TerrainScanEdges.Edge(place.Position.X.Whole - place.Radius.X);
        // lastBlock counts the extra block columns right of the one holding the body's left pixel;
        // the body's X is the current one.
        int lastBlock = RoomGridConversions.WholeBlocksIn(
            TerrainScanEdges.Edge(TerrainScanEdges.Edge(
                place.Position.X.Whole + place.Radius.X - 1)
            - RoomGridConversions.BlockStart(leftEdge)));
        // Start at the left column on the target row. BlockAlongRows steps i columns to the right.
        var startBlock = RoomGridConversions.ToRoomBlock(
            Position16<RoomPixels>.Of(leftEdge, targetEdge));
        bool blocked = false;
        for (int i = 0; i <= lastBlock; i++)
        {
            // The probe carries both the center and the leading edge because square slopes are
            // tested at the edge and non-square slopes at the center.
            if (EnemyVerticalProbeIsSolid(level, place,
                BlockScanCycle.BlockAlongRows(startBlock, level.Size.X, i),
                new EnemyVerticalProbe
                {
                    TargetCenter = new Position16<RoomPixels>(place.Position.X.Whole, targetCenter),
                    TargetEdge = new Position16<RoomPixels>(place.Position.X.Whole, targetEdge),
                    MovingUp = movingUp,
                    SpanBlock = SpanBlock(i, lastBlock),
                }))
            {
                blocked = true;
                break;
            }
        }
        if (!blocked)
        {
            // Path clear.
            place.Position = place.Position.WithY(target);
            return false;
        }
        // As in the horizontal case, the snap is taken from the block holding the target edge.
        if (movingUp)
        {
            // Reposition below the blocking block.
            int limit = TerrainScanEdges.Edge(RoomGridConversions.BlockEnd(targetEdge)
                + place.Radius.Y + 1);
            // The limit puts the head just below that block. It is applied only when it does not
            // move the body lower than it is.
            if (limit <= place.Position.Y.Whole)
                place.Position = place.Position.WithWholeY(limit);
            // Cleared fraction: a body blocked going up rests at the top of its pixel.
            place.Position = place.Position.WithFractionY(PixelFraction.None);
        }
        else
        {
            // Reposition above the blocking block.
            int limit = TerrainScanEdges.Edge(RoomGridConversions.BlockStart(targetEdge)
                - place.Radius.Y);
            // The limit puts the bottom pixel just above the block. It is applied only when it
            // does not lift the body.
            if (limit >= place.Position.Y.Whole)
                place.Position = place.Position.WithWholeY(limit);
            // A body blocked going down keeps the Last fraction, resting at the bottom of its
            // pixel.
            place.Position = place.Position.WithFractionY(PixelFraction.Last);
        }
        return true;
    }

    /// Block span — first, inner, or last block of the scan.
    private static EnemyTerrainSpanBlock SpanBlock(int scanIndex, int lastBlock) =>
        scanIndex == lastBlock ? EnemyTerrainSpanBlock.Last
        : scanIndex == 0 ? EnemyTerrainSpanBlock.First
        : EnemyTerrainSpanBlock.Inner;

    /// Whether a block that stops attachment lies below the body after descending.
    internal static bool EnemyMeetsAttachmentBlockBelow(RoomLevelData level,
        IEnemyTerrainBody place, SignedSixteenSixteen distance)
    {
        // Only the row holding the bottom pixel after descending is read; the body's X span is the
        // current one.
        int beneathBlock = RoomGridConversions.PixelToBlock(
            place.Position.Y.MovedBy(distance).Whole + place.Radius.Y - 1);
        int firstColumn = RoomGridConversions.PixelToBlock(
            place.Position.X.Whole - place.Radius.X);
        int lastColumn = RoomGridConversions.PixelToBlock(
            place.Position.X.Whole + place.Radius.X - 1);
        // A column outside the room counts as stopping attachment, as does any block whose terrain
        // says so. The first hit returns true.
        for (int column = firstColumn; column <= lastColumn; column++)
            if (!level.Size.Contains(new Position16<RoomBlocks>(column, beneathBlock))
                || level.GetCollisionBlock(
                    new Position16<RoomBlocks>(column, beneathBlock))
                    .Terrain.StopsAttachment)
                return true;
        return false;
    }

    /// Whether a block that stops attachment lies ahead while moving horizontally.
    internal static bool EnemyMeetsAttachmentBlockHorizontallyAhead(RoomLevelData level,
        IEnemyTerrainBody place, SignedSixteenSixteen displacement)
    {
        // Rows span the body's current top to bottom pixel; only the X is advanced by the
        // displacement.
        int firstRow = RoomGridConversions.PixelToBlock(
            TerrainScanEdges.Edge(place.Position.Y.Whole - place.Radius.Y));
        int lastRow = RoomGridConversions.PixelToBlock(
            TerrainScanEdges.Edge(place.Position.Y.Whole + place.Radius.Y - 1));
        int aheadX = place.Position.X.MovedBy(displacement).Whole;
        // A zero displacement is not negative, so it is treated as moving right.
        int aheadBlock = RoomGridConversions.PixelToBlock(
            TerrainScanEdges.Edge(displacement.IsNegative
                ? aheadX - place.Radius.X
                : aheadX + place.Radius.X - 1));
        // Rows outside the room, or a column outside it, count as stopping attachment.
        for (int row = firstRow; row <= lastRow; row++)
            if (!level.Size.Contains(new Position16<RoomBlocks>(aheadBlock, row))
                || level.GetCollisionBlock(
                    new Position16<RoomBlocks>(aheadBlock, row))
                    .Terrain.StopsAttachment)
                return true;
        return false;
    }

    /// Whether a block that stops attachment lies ahead while moving vertically.
    internal static bool EnemyMeetsAttachmentBlockVerticallyAhead(RoomLevelData level,
        IEnemyTerrainBody place, SignedSixteenSixteen displacement)
    {
        // Mirrors the horizontal check with axes swapped: one row at the leading edge, scanned
        // across the body's columns.
        int ahead = place.Position.Y.MovedBy(displacement).Whole;
        int aheadRow = RoomGridConversions.PixelToBlock(
            displacement.IsNegative
                ? TerrainScanEdges.Edge(ahead - place.Radius.Y)
                : TerrainScanEdges.Edge(ahead + place.Radius.Y - 1));
        int firstColumn = RoomGridConversions.PixelToBlock(
            TerrainScanEdges.Edge(place.Position.X.Whole - place.Radius.X));
        int lastColumn = RoomGridConversions.PixelToBlock(
            TerrainScanEdges.Edge(place.Position.X.Whole + place.Radius.X - 1));
        // A row at or past the room height stops attachment before any column is read.
        if (aheadRow >= level.Size.Y)
            return true;
        // Columns at or beyond the room width also count as stopping.
        for (int column = firstColumn; column <= lastColumn; column++)
            if (column >= level.Size.X
                || level.GetCollisionBlock(
                    new Position16<RoomBlocks>(column, aheadRow))
                    .Terrain.StopsAttachment)
                return true;
        return false;
    }

    /// Whether one probed block stops horizontal movement.
    private bool EnemyHorizontalProbeIsSolid(RoomLevelData level, IEnemyTerrainBody place,
        Position16<RoomBlocks> startBlock, int targetEdge, EnemyTerrainSpanBlock spanBlock,
        NonSquareSlopes slopes)
    {
        // reached is the block actually met after following extensions. It is the position a spike
        // reaction spawns at.
        var block = ResolveEnemyMoverBlock(level, startBlock, out var reached);
        // The slope closure runs only when the block reads as a slope. Square slopes test
        // quadrants; non-square slopes are either passable or walls, depending on the mode.
        return block.Kind.Read(new ProbeReader(this, level, reached, () =>
            block.Behavior.Slope.Shape.SquareQuarters is { } shape
                ? SquareHorizontalSlopeIsSolid(place, targetEdge, block.Behavior,
                    shape, spanBlock)
                : slopes == NonSquareSlopes.Walls));
    }

    /// Whether one probed block stops vertical movement.
    private bool EnemyVerticalProbeIsSolid(RoomLevelData level, IEnemyTerrainBody place,
        Position16<RoomBlocks> startBlock, EnemyVerticalProbe probe)
    {
        // Unlike horizontal moves, non-square slopes are real surfaces here. Their check may move
        // the body onto the slope and report it as blocked.
        var block = ResolveEnemyMoverBlock(level, startBlock, out var reached);
        return block.Kind.Read(new ProbeReader(this, level, reached, () =>
            block.Behavior.Slope.Shape.SquareQuarters is { } shape
                ? SquareVerticalSlopeIsSolid(place, probe.TargetEdge.Y,
                    block.Behavior, shape, probe.SpanBlock)
                : NonSquareVerticalSlopeIsSolid(place, reached, block.Behavior,
                    probe.TargetCenter.Y, probe.MovingUp)));
    }

    /// Follows extension links from the start block; outside the room the
    /// reaction reads decide which block is met.
    internal static RoomCollisionBlock ResolveEnemyMoverBlock(RoomLevelData level,
        Position16<RoomBlocks> startBlock, out Position16<RoomBlocks> reached)
    {
        // The chain may take at most Area + 1 hops. A longer chain must revisit a block, so it is
        // reported as cyclic.
        reached = startBlock;
        for (int hop = 0; hop <= level.Size.Area; hop++)
        {
            // Once the chain leaves the room, EnemyMovePastRoom decides the block from the
            // beyond-room lookup and from which collision types read their behaviour.
            if (!level.Size.Contains(reached))
                return EnemyMovePastRoom.Meets(reached, level.GetBlockBeyondRoom,
                    ReactionReadsBehaviour);
            var block = level.GetCollisionBlock(reached);
            if (ExtensionLink(block) is not { } link)
                return block;
            // Each hop adds the extension offset to the current block, with the room width given
            // for the step.
            reached = BlockScanCycle.LinkedBlock(reached, link, level.Size.X);
        }
        throw new InvalidDataException(
            $"Enemy collision extension chain from block {startBlock} is cyclic.");
    }

    /// Offset to the next block of an extension chain, or null where the chain ends.
    private static Offset16<RoomBlocks>? ExtensionLink(RoomCollisionBlock block) =>
        block.CollisionType switch
        {
            RoomCollisionType.HorizontalExtension or RoomCollisionType.VerticalExtension
                when block.Behavior.EndsExtension => null,
            RoomCollisionType.HorizontalExtension => Offset16<RoomBlocks>.Of(
                block.Behavior.ExtensionOffset, 0),
            RoomCollisionType.VerticalExtension => Offset16<RoomBlocks>.Of(
                0, block.Behavior.ExtensionOffset),
            RoomCollisionType.Air or RoomCollisionType.Slope
            or RoomCollisionType.SpikeAir or RoomCollisionType.SpecialAir
            or RoomCollisionType.ShootableAir or RoomCollisionType.UnrevealedAir
            or RoomCollisionType.BombableAir or RoomCollisionType.SolidBlock
            or RoomCollisionType.DoorBlock or RoomCollisionType.SpikeBlock
            or RoomCollisionType.SpecialBlock or RoomCollisionType.ShootableBlock
            or RoomCollisionType.GrappleBlock or RoomCollisionType.BombableBlock
                => null,
            _ => throw new InvalidOperationException(
                $"Undefined RoomCollisionType {block.CollisionType}."),
        };

    /// Collision types whose reaction reads the block behaviour.
    private static bool ReactionReadsBehaviour(RoomCollisionBlock block) =>
        block.CollisionType is RoomCollisionType.Slope
            or RoomCollisionType.HorizontalExtension
            or RoomCollisionType.SpikeBlock
            or RoomCollisionType.VerticalExtension;

    /// Follows extension links inside the room; null once the chain leaves it.
    internal static RoomCollisionBlock? ResolveEnemyCollisionBlock(RoomLevelData level,
        Position16<RoomBlocks> start)
    {
        // Same walk as ResolveEnemyMoverBlock, except that leaving the room, or a step that yields
        // no position, gives null instead of a beyond-room block.
        Position16<RoomBlocks>? current = start;
        for (int hop = 0; hop <= level.Size.Area; hop++)
        {
            if (current is not { } position || !level.Size.Contains(position))
                return null;
            var block = level.GetCollisionBlock(position);
            if (ExtensionLink(block) is not { } link)
                return block;
            current = RoomReadingOrder.Step(position, link, level.Size.X);
        }
        throw new InvalidDataException(
            $"Enemy collision extension chain from block ({start.X},{start.Y}) is " +
            "cyclic.");
    }

    /// Whether a square slope blocks horizontal movement.
    private static bool SquareHorizontalSlopeIsSolid(IEnemyTerrainBody place,
        int targetEdge, RoomBlockBehavior behavior, SquareSlopeShape shape,
        EnemyTerrainSpanBlock spanBlock)
    {
        // The quadrant column comes from the leading-edge pixel. topRow is the top-half quadrant
        // after the behaviour's flips are applied through Showing.
        var topRow = SquareSlopeQuadrant.Showing(behavior,
            SquareSlopeQuadrant.ColumnFor(targetEdge), SquareSlopeRowHalf.Top);
        // In the last block, if the body's bottom pixel is in the block's first half, only the
        // top-row quadrant can touch the body.
        if (spanBlock == EnemyTerrainSpanBlock.Last
            && !RoomGridConversions.InSecondHalfOfBlock(
                place.Radius.Y + place.Position.Y.Whole - 1))
            return SquareSlopes.IsSolid(shape, topRow);
        // In the first block, if the top pixel is in the second half, only the bottom-row quadrant
        // can touch it. A single-block scan is tagged Last, so this branch never sees it.
        if (spanBlock == EnemyTerrainSpanBlock.First
            && RoomGridConversions.InSecondHalfOfBlock(
                place.Position.Y.Whole - place.Radius.Y))
            return SquareSlopes.IsSolid(shape, topRow.OtherRow);
        // Top row first, then the opposite row.
        return SquareSlopes.IsSolid(shape, topRow)
            || SquareSlopes.IsSolid(shape, topRow.OtherRow);
    }

    /// Whether a square slope blocks vertical movement.
    private static bool SquareVerticalSlopeIsSolid(IEnemyTerrainBody place,
        int targetEdge, RoomBlockBehavior behavior, SquareSlopeShape shape,
        EnemyTerrainSpanBlock spanBlock)
    {
        // Same quadrant logic turned sideways: the row comes from the leading edge and the body's
        // horizontal span picks the columns.
        var leftColumn = SquareSlopeQuadrant.Showing(behavior,
            SquareSlopeColumnHalf.Left, SquareSlopeQuadrant.RowFor(targetEdge));
        if (spanBlock == EnemyTerrainSpanBlock.Last
            && !RoomGridConversions.InSecondHalfOfBlock(
                place.Radius.X + place.Position.X.Whole - 1))
            return SquareSlopes.IsSolid(shape, leftColumn);
        if (spanBlock == EnemyTerrainSpanBlock.First
            && RoomGridConversions.InSecondHalfOfBlock(
                place.Position.X.Whole - place.Radius.X))
            return SquareSlopes.IsSolid(shape, leftColumn.OtherColumn);
        // Left column first, then the opposite column.
        return SquareSlopes.IsSolid(shape, leftColumn)
            || SquareSlopes.IsSolid(shape, leftColumn.OtherColumn);
    }

    /// Whether a non-square slope stops vertical movement; a blocked body is
    /// placed on the slope surface.
    private static bool NonSquareVerticalSlopeIsSolid(IEnemyTerrainBody place,
        Position16<RoomBlocks> block, RoomBlockBehavior behavior, int targetCenter,
        bool movingUp)
    {
        // Only the block column under the body's center can stop it. Other spanned columns let the
        // body through.
        if (block.X != RoomGridConversions.PixelToBlock(place.Position.X.Whole))
            return false;
        // A horizontally flipped slope is read from the block's far end, mirroring the column
        // index.
        int offset = behavior.Slope.FlipsHorizontally
            ? RoomGridConversions.OffsetFromBlockEnd(place.Position.X.Whole)
            : RoomGridConversions.OffsetWithinBlock(place.Position.X.Whole);
        int height = ReadNonSquareSlopeHeight(behavior, offset);
        if (movingUp)
        {
            // Moving up, only vertically flipped slopes can block.
            if (!behavior.Slope.FlipsVertically)
                return false;
            // head is the head pixel's distance from the block end. Example: height 4 with head 2
            // gives errorY 1, which passes. Head 5 gives errorY -2, so the center becomes
            // targetCenter + 2, pushed out beneath the surface.
            int head = RoomGridConversions.OffsetFromBlockEnd(
                targetCenter - place.Radius.Y);
            int errorY = height - head - 1;
            if (errorY > 0)
                return false;
            // The Y is rebuilt from a whole value only, so the fraction it carried is not kept.
            place.Position = place.Position.WithY(
                FixedCoordinate.FromWhole(
                    TerrainScanEdges.Edge(targetCenter - errorY)));
            return true;
        }
        // Moving down, vertically flipped slopes never block.
        if (behavior.Slope.FlipsVertically)
            return false;
        // feet is the bottom pixel's offset within the block, and errorDown = height - feet - 1.
        int feet = RoomGridConversions.OffsetWithinBlock(
            place.Radius.Y + targetCenter - 1);
        int errorDown = height - feet - 1;
        // The body passes only when errorDown is positive, since a zero error fails the first
        // test. Example: height 6 with feet 3 gives 2 and passes; feet 8 gives -3, so the center
        // becomes targetCenter - 3.
        if (height - feet != 1 && errorDown >= 0)
            return false;
        place.Position = place.Position.WithY(
            FixedCoordinate.FromWhole(TerrainScanEdges.Edge(targetCenter + errorDown))
                .WithFraction(PixelFraction.Last));
        return true;
    }

    /// Aligns the body's Y with a non-square slope.
    internal static void AlignEnemyYWithNonSquareSlope(RoomLevelData level,
        IEnemyTerrainBody place)
    {
        // The same alignment, with its report thrown away.
        AlignEnemyYWithNonSquareSlopeAndReportAdjustment(level, place);
    }

    /// Aligns the body's Y with a non-square slope and reports whether it moved.
    internal static bool AlignEnemyYWithNonSquareSlopeAndReportAdjustment(
        RoomLevelData level, IEnemyTerrainBody place)
    {
        // Feet against a slope top, then head against a slope underside.
        bool belowSlope = AlignAgainstSlopeAtPixel(level, place,
            new Position16<RoomPixels>(place.Position.X.Whole,
                TerrainScanEdges.Edge(place.Position.Y.Whole + place.Radius.Y - 1)),
            SlopeSurface.Top);
        // The second check uses the Y already adjusted by the first, so a body pushed up off a
        // slope top is then tested against a ceiling slope at its new head.
        int ceilingPixel = place.Position.Y.Whole - place.Radius.Y;
        // A head above the room's top pixel skips the underside check.
        bool beneathSlope = ceilingPixel >= 0
            && AlignAgainstSlopeAtPixel(level, place,
                new Position16<RoomPixels>(place.Position.X.Whole, ceilingPixel),
                SlopeSurface.Underside);
        // Both checks always run before the results are combined.
        return belowSlope || beneathSlope;
    }

    /// Aligns against one non-square slope surface; square and missing blocks do not adjust.
    internal static bool AlignAgainstSlopeAtPixel(RoomLevelData level,
        IEnemyTerrainBody place, Position16<RoomPixels> pixel, SlopeSurface surface)
    {
        int blockX = RoomGridConversions.PixelToBlock(pixel.X);
        int blockY = RoomGridConversions.PixelToBlock(pixel.Y);
        // Pixels outside the room never adjust.
        if (!level.Size.Contains(new Position16<RoomBlocks>(blockX, blockY)))
            return false;
        var block = level.GetCollisionBlock(new Position16<RoomBlocks>(blockX, blockY));
        if (block.CollisionType is not RoomCollisionType.Slope
            || !block.Behavior.Slope.IsNonSquare)
            return false;
        // A Top surface needs an unflipped slope and an Underside needs a vertically flipped one.
        // Any other pairing returns false.
        if ((surface == SlopeSurface.Underside)
            != block.Behavior.Slope.FlipsVertically)
            return false;
        int xWithinBlock = block.Behavior.Slope.FlipsHorizontally
            ? RoomGridConversions.OffsetFromBlockEnd(pixel.X)
            : RoomGridConversions.OffsetWithinBlock(pixel.X);
        int height = ReadNonSquareSlopeHeight(block.Behavior, xWithinBlock);
        // An underside is measured from the block end, a top from the block start.
        int offsetWithinBlock = surface == SlopeSurface.Underside
            ? RoomGridConversions.OffsetFromBlockEnd(pixel.Y)
            : RoomGridConversions.OffsetWithinBlock(pixel.Y);
        int errorY = height - offsetWithinBlock - 1;
        // A non-negative error means the pixel is clear of the solid part.
        if (errorY >= 0)
            return false;
        // Only the whole Y changes. An underside pushes the body down by -errorY; a top lifts it
        // by the same amount. Example: height 5 with offset 9 gives errorY -5, a 5-pixel shift.
        place.Position = place.Position.WithWholeY(surface == SlopeSurface.Underside
            ? place.Position.Y.Whole - errorY
            : TerrainScanEdges.Edge(place.Position.Y.Whole + errorY));
        return true;
    }

    /// Height of a non-square slope at a column within its block.
    internal static int ReadNonSquareSlopeHeight(RoomBlockBehavior behavior,
        int xWithinBlock) =>
        behavior.Slope.Shape.HeightAt(xWithinBlock);

    /// Spike block reaction: spikes an enemy can break spawn a breakable block
    /// and let the enemy pass; all others block.
    internal bool ReactToEnemySpikeBlock(RoomLevelData level,
        Position16<RoomBlocks> position, SpikeReaction spike)
    {
        // True means the enemy is blocked. Spikes it cannot break act as solid.
        if (!EnemyBreakableTerrain.IsEnemyBreakable(spike))
            return true;
        // The spawn happens on every probe that reaches this block, after which the enemy passes.
        _breakableTerrain.SpawnEnemyBreakableBlock(level, position);
        return false;
    }

    /// Whether a block stops the enemy: air kinds and extensions pass, slopes
    /// defer to the slope check, spike blocks react, other blocks are solid.
    private sealed class ProbeReader(EnemyTerrain terrain, RoomLevelData level,
        Position16<RoomBlocks> reached, Func<bool> slope) : IRoomBlockReader<bool>
    {
        public bool Air() => false;
        /// <summary>
        /// Defers to the closure the caller built, which knows the move direction and span.
        /// </summary>
        public bool Slope() => slope();
        public bool UnrevealedAir() => false;
        public bool SolidBlock() => true;
        public bool DoorBlock() => true;
        public bool SpikeAir(SpikeReaction reaction) => false;
        /// <summary>
        /// This is the one reader case with a side effect, through the spike reaction.
        /// </summary>
        public bool SpikeBlock(SpikeReaction reaction) =>
            terrain.ReactToEnemySpikeBlock(level, reached, reaction);
        public bool SpecialAir(SpecialAirReaction reaction) => false;
        public bool SpecialBlock(SpecialBlockReaction reaction) => true;
        public bool ShootableAir(ShootableReaction reaction) => false;
        public bool ShootableBlock(ShootableReaction reaction) => true;
        public bool BombableAir(BombableReaction reaction) => false;
        public bool BombableBlock(BombableReaction reaction) => true;
        public bool GrappleBlock(GrappleReaction reaction) => true;
        /// <summary>
        /// Extensions are resolved before reading, so reaching one here lets the enemy through.
        /// </summary>
        public bool HorizontalExtension() => false;
        public bool VerticalExtension() => false;
    }
}

/*
 * Adjusts Samus's motion against slope blocks in the room's collision grid. Grounded horizontal
 * displacement is scaled by the slope shape's speed share. AlignYPosition probes the block at her
 * lower edge and then the block at her upper edge, shifting y to rest on floor slopes and to clear
 * ceiling slopes. Both probes read the surface height through ReadAlignmentHeight.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

public static partial class SamusSlopePhysics
{
    public static SignedSixteenSixteen ScaleGroundedHorizontalDisplacement(
        RoomBlockBehavior behavior,
        SignedSixteenSixteen displacement,
        UnsignedSixteenSixteen verticalSpeed)
    {
        // Ceiling slopes and any nonzero vertical speed leave the displacement unscaled.
        if (behavior.Slope.FlipsVertically || !verticalSpeed.IsZero)
        {
            return displacement;
        }

        return displacement.ScaledBy(behavior.Slope.Shape.GroundedSpeedShare);
    }

    public static int ReadAlignmentHeight(RoomBlockBehavior behavior, int xPosition)
    {
        // Horizontally flipped slopes measure the column from the block's far end, which mirrors
        // the height profile.
        int xOffset = behavior.Slope.FlipsHorizontally
            ? RoomGridConversions.OffsetFromBlockEnd(xPosition)
            : RoomGridConversions.OffsetWithinBlock(xPosition);
        return behavior.Slope.Shape.HeightAt(xOffset);
    }

    public static SlopeAlignmentResult AlignYPosition(
        RoomLevelData level,
        Position16<RoomPixels> position,
        int yRadius,
        bool horizontalSlopeCollisionEnabled)
    {
        Ensure.NotNull(level);

        int xPosition = position.X;
        int yPosition = position.Y;
        if (!horizontalSlopeCollisionEnabled)
        {
            return new SlopeAlignmentResult(position, false);
        }

        bool touched = false;
        // The floor probe starts from the last row inside Samus's lower radius.
        int bottomAtOffset = TerrainScanEdges.Edge(yPosition + yRadius - 1);
        if (TryGetBlockAtPixel(level, Position16<RoomPixels>.Of(xPosition, bottomAtOffset), out RoomCollisionBlock bottomBlock)
            && bottomBlock.CollisionType == RoomCollisionType.Slope)
        {
            RoomBlockBehavior behavior = bottomBlock.Behavior;
            if (behavior.Slope.IsNonSquare && !behavior.Slope.FlipsVertically)
            {
                int alignmentHeight = ReadAlignmentHeight(behavior, xPosition);
                int xOffset = RoomGridConversions.OffsetWithinBlock(bottomAtOffset);
                // With height 4 and a bottom-row offset of 10, depth is -7, so y decreases by 7. A
                // depth of 0 or more leaves y alone.
                int depth = alignmentHeight - xOffset - 1;
                if (depth < 0)
                {
                    yPosition += depth;
                    touched = true;
                }
            }
        }

        // Uses the y already moved by the floor probe, so both corrections can apply in one call.
        int topAtOffset = TerrainScanEdges.Edge(yPosition - yRadius);
        if (TryGetBlockAtPixel(level, Position16<RoomPixels>.Of(xPosition, topAtOffset), out RoomCollisionBlock topBlock)
            && topBlock.CollisionType == RoomCollisionType.Slope)
        {
            RoomBlockBehavior behavior = topBlock.Behavior;
            if (behavior.Slope.IsNonSquare && behavior.Slope.FlipsVertically)
            {
                int alignmentHeight = ReadAlignmentHeight(behavior, xPosition);
                int xOffset = RoomGridConversions.OffsetFromBlockEnd(topAtOffset);
                int depth = alignmentHeight - xOffset - 1;
                // Unlike the floor check, a depth of 0 still sets touched even though y does not
                // move.
                if (depth <= 0)
                {
                    yPosition -= depth;
                    touched = true;
                }
            }
        }

        return new SlopeAlignmentResult(position.WithY(yPosition), touched);
    }

    private static bool TryGetBlockAtPixel(
        RoomLevelData level,
        Position16<RoomPixels> pixel,
        out RoomCollisionBlock block)
    {
        Position16<RoomBlocks> blockPosition = RoomGridConversions.ToRoomBlock(pixel);
        // A probe outside the room's block size finds no block, so that probe is skipped.
        if (!level.Size.Contains(blockPosition))
        {
            block = default;
            return false;
        }

        block = level.GetCollisionBlock(blockPosition);
        return true;
    }
}

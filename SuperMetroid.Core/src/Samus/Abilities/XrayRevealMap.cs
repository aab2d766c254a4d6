using System.Collections.Generic;
using System.Collections.Immutable;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus.Abilities.Artwork;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Expands the blocks the X-ray visor reveals on one camera screen into
/// pictures, one block at a time.
/// </summary>
public static partial class XrayRevealMap
{
    /// <summary>
    /// What each mirroring of a block comes to as an arrangement of its
    /// picture.
    /// </summary>
    private static IdentityTable<BlockMirroring, RevealedBlockArrangement> MirroredByFlips
        => field ??= new IdentityTable<BlockMirroring, RevealedBlockArrangement>(new Dictionary<BlockMirroring, RevealedBlockArrangement>
        {
            [BlockMirroring.None] = RevealedBlockArrangement.AsDefined,
            [BlockMirroring.Horizontal] = RevealedBlockArrangement.MirroredHorizontally,
            [BlockMirroring.Vertical] = RevealedBlockArrangement.MirroredVertically,
            [BlockMirroring.Both] = RevealedBlockArrangement.MirroredBoth,
        });

    internal static RevealedBlockArrangement Mirrored(BlockMirroring flips) => MirroredByFlips[flips];

    /// <summary>
    /// Everything it reveals, handed to the renderers below.
    /// </summary>
    /// <param name="level">
    /// The level definition of the room the camera is looking at.
    /// </param>
    /// <param name="foregroundPosition">
    /// The position of the top left block of the area on the screen.
    /// </param>
    /// <param name="area">
    /// The area the room lies in, which decides which shapes reveal.
    /// </param>
    /// <param name="visuals">
    /// What the visor shows, per visit and per block.
    /// </param>
    public static XrayRevealGrid Build(
        RoomLevelData level,
        Position16<RoomPixels> foregroundPosition,
        AreaId area,
        InstalledXrayReveals visuals)
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(visuals, nameof(visuals));

        var foreground = level.ForegroundPlane.Cells;
        // Places in the grid are offsets from this block.
        var cameraBlock = RoomGridConversions.ToRoomBlock(foregroundPosition);
        var result = new XrayRevealGrid();

        // What the visor shows for the collision at a block.
        XrayRevealDefinition? Definition(Position16<RoomBlocks> at)
        {
            var collision = level.GetObjectCollisionBlock(at);
            return visuals.Apply(collision.CollisionType, collision.Behavior);
        }

        RevealedBlock? At(Position16<RoomBlocks> place)
        {
            // A place that falls outside the room stays null.
            if (RoomBlock(level, cameraBlock.X + place.X, cameraBlock.Y + place.Y) is not Position16<RoomBlocks> at)
            {
                return null;
            }

            var source = foreground[at];
            return new RevealedBlock(source.Picture, Mirrored(source.Flips));
        }

        void Show(Position16<RoomBlocks> place, RoomCellPicture picture)
            => result.Show(place, new RevealedBlock(picture, RevealedBlockArrangement.AsDefined));

        // The first pass fills every place with the foreground picture and its mirroring. The
        // passes below overwrite places with revealed artwork, so this one must run first.
        foreach (var place in XrayRevealGrid.Places)
        {
            result.Show(place, At(place));
        }

        // Rows run top to bottom and columns left to right, and a later write replaces an earlier
        // one. A square at column 2, row 3 writes column 3, row 4, which the block there can
        // overwrite when its turn comes.
        for (var row = 0; row < XrayRevealGrid.Size.Y; row++)
        {
            // The column to the left of the screen may extend pictures
            // into its first column.
            if (RoomBlock(level, cameraBlock.X - 1, cameraBlock.Y + row) is Position16<RoomBlocks> leftward)
            {
                if (Definition(leftward)?.Blocks is XrayRevealVisualBlocks blocks)
                {
                    switch (blocks)
                    {
                        case XrayRevealVisualBlocks.SquareOfFour square:
                            // On the last row, row + 1 lies past the grid and this write is
                            // dropped.
                            Show(Position16<RoomBlocks>.Of(0, row + 1), square.LowerRight);
                            Show(Position16<RoomBlocks>.Of(0, row), square.UpperRight);
                            break;

                        case XrayRevealVisualBlocks.WidePair wide:
                            Show(Position16<RoomBlocks>.Of(0, row), wide.Right);
                            break;
                    }
                }
            }

            for (var column = 0; column < XrayRevealGrid.Size.X; column++)
            {
                var place = Position16<RoomBlocks>.Of(column, row);
                if (RoomBlock(level, cameraBlock.X + column, cameraBlock.Y + row) is not Position16<RoomBlocks> block)
                {
                    continue;
                }

                // The foreground picture from the first pass stays in place.
                if (Definition(block) is not XrayRevealDefinition definition)
                {
                    // Collision the visor does not reveal.
                    continue;
                }

                var blocks = definition.Blocks;
                // Extensions skip the area check below, which applies only to blocks with pictures
                // of their own.
                if (blocks is null)
                {
                    // An extension, which takes its artwork from the
                    // block its chain leads to.
                    if (XrayRevealExtensions.Resolve(level, block, visuals) is RoomCellPicture artwork)
                    {
                        Show(place, artwork);
                    }

                    continue;
                }

                if (!XrayRevealShapes.RevealsIn(definition.Shape, area))
                {
                    // This shape reveals nothing in this area.
                    continue;
                }

                switch (blocks)
                {
                    case XrayRevealVisualBlocks.OneBlock one:
                        Show(place, one.Block);
                        break;

                    case XrayRevealVisualBlocks.WidePair wide:
                        Show(place, wide.Left);
                        // A part that lands past the right or bottom edge is dropped by the grid.
                        Show(place + XrayRevealMap.Right, wide.Right);
                        break;

                    case XrayRevealVisualBlocks.TallPair tall:
                        Show(place, tall.Top);
                        Show(place + XrayRevealMap.Down, tall.Bottom);
                        break;

                    case XrayRevealVisualBlocks.SquareOfFour square:
                        Show(place, square.UpperLeft);
                        Show(place + XrayRevealMap.Right, square.UpperRight);
                        Show(place + XrayRevealMap.Down, square.LowerLeft);
                        Show(place + XrayRevealMap.Right + XrayRevealMap.Down, square.LowerRight);
                        break;

                    default:
                        // Any other kind of blocks is treated as an error rather than skipped.
                        throw new System.InvalidOperationException(
                            $"Undefined X-ray reveal blocks {blocks}.");
                }
            }
        }

        return result;
    }

    private static Offset16<RoomBlocks> Right => Offset16<RoomBlocks>.Of(1, 0);

    private static Offset16<RoomBlocks> Down => Offset16<RoomBlocks>.Of(0, 1);

    /// <summary>
    /// The block at a column and row, or <c>null</c> outside the room.
    /// </summary>
    internal static Position16<RoomBlocks>? RoomBlock(RoomLevelData level, int column, int row)
    {
        // The lower bounds are inclusive and the upper bounds exclusive. In a room 16 blocks wide,
        // column 15 is inside and column 16 is not.
        if (column < 0 || row < 0 || column >= level.Size.X || row >= level.Size.Y)
        {
            return null;
        }

        return Position16<RoomBlocks>.Of(column, row);
    }

    /// <summary>
    /// The pixel position of the block the reveal starts at.
    /// </summary>
    public static Position16<RoomPixels> OriginOf(Position16<RoomPixels> foregroundPosition)
        => RoomGridConversions.ToRoomPixels(RoomGridConversions.ToRoomBlock(foregroundPosition));
}

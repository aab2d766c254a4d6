using System.Collections.Generic;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Resolves artwork for an X-ray reveal's half-block extensions, which
/// have no picture of their own.
/// </summary>
public static partial class XrayRevealExtensions
{
    /// <summary>
    /// Finds an extension block's artwork by following its chain to
    /// the block it belongs to, which may itself be an extension.
    /// </summary>
    /// <returns>
    /// The top left picture of the block that ends the chain, if it has one.
    /// </returns>
    /// <exception cref="System.IO.InvalidDataException">
    /// A chain of extensions that loops back on itself.
    /// </exception>
    public static RoomCellPicture? Resolve(RoomLevelData level, Position16<RoomBlocks> start, Artwork.InstalledXrayReveals visuals)
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(visuals, nameof(visuals));

        var collision = level.GetObjectCollisionBlock(start);
        if (collision.CollisionType is not (RoomCollisionType.HorizontalExtension or RoomCollisionType.VerticalExtension)
            || collision.Behavior.EndsExtension)
        {
            // Not on an extension, or nothing to point at.
            return null;
        }

        var block = start;
        var vertical = collision.CollisionType == RoomCollisionType.VerticalExtension;
        var offset = collision.Behavior.ExtensionOffset;
        // A visit is the block together with the orientation and offset it was reached with, so
        // only a repeat of all three counts as a loop. An offset of zero points back at the same
        // block and is reported as a loop on the second pass.
        var seen = new HashSet<XrayRevealVisit>();

        while (true)
        {
            // Adding a visit that is already present fails, so the chain
            // has looped.
            var alreadyVisited = !seen.Add(new XrayRevealVisit(block, vertical, offset));

            if (alreadyVisited)
            {
                // The message names the block the chain started from, not the block where it
                // looped.
                throw new System.IO.InvalidDataException($"Cyclic X-ray extension chain from block {start}.");
            }

            // The extension points along its own orientation, whichever
            // axis that is.
            var next = XrayRevealMap.RoomBlock(
                level,
                column: vertical ? block.X : block.X + offset,
                row: vertical ? block.Y + offset : block.Y);
            if (next is not Position16<RoomBlocks> at)
            {
                // Beyond the room edge.
                return null;
            }

            block = at;
            collision = level.GetObjectCollisionBlock(block);

            if (collision.CollisionType == RoomCollisionType.VerticalExtension)
            {
                // A vertical extension always turns the chain vertical, whatever the sign of its
                // offset.
                offset = collision.Behavior.ExtensionOffset;
                vertical = true;
            }
            else if (collision.CollisionType == RoomCollisionType.HorizontalExtension)
            {
                offset = collision.Behavior.ExtensionOffset;

                // A horizontal extension only turns the chain horizontal
                // when it points backwards.
                if (offset < 0)
                {
                    vertical = false;
                }
            }
            else
            {
                // Any other block ends the chain.
                break;
            }
        }

        // Reaching a block that is neither an extension nor special air yields no picture.
        if (collision.CollisionType != RoomCollisionType.SpecialAir)
        {
            // Only special air at the end of a chain carries artwork.
            return null;
        }

        var definition = visuals.Apply(collision.CollisionType, collision.Behavior);
        if (definition is not XrayRevealDefinition resolved)
        {
            return null;
        }

        // Only the top left picture is used, even when the end block is drawn as two or four
        // pictures.
        return resolved.Blocks?.TopLeft;
    }
}

using System.Collections.Generic;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Xray;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus.Abilities.Artwork;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Writes items and the room's own overlay over what the X-ray visor
/// reveals.
/// </summary>
public static partial class XrayRevealOverlays
{
    /// <summary>
    /// Everything the level marks for the visor, over what it reveals.
    /// </summary>
    /// <param name="blocks">
    /// What the visor reveals.
    /// </param>
    /// <param name="items">
    /// The items of the level, already read.
    /// </param>
    /// <param name="system">
    /// The progress through the game.
    /// </param>
    /// <param name="roomOverlay">
    /// The level's own decoration, or <c>null</c> if it has none.
    /// </param>
    /// <param name="foregroundPosition">
    /// The position of the top left block of the area on the screen.
    /// </param>
    /// <param name="visuals">
    /// How an item looks under the visor depends on what it is: some
    /// carry pictures of their own, where the rest take a block from
    /// the installed overlays.
    /// </param>
    /// <remarks>
    /// These are written last, so that what an item adds always shows
    /// above what the level beneath it already revealed.
    /// </remarks>
    public static void Apply(
        XrayRevealGrid blocks,
        IReadOnlyList<CollectibleObjectSnapshot> items,
        SharedGameState system,
        XrayRoomOverlayDefinition? roomOverlay,
        Position16<RoomPixels> foregroundPosition,
        InstalledXrayReveals visuals)
    {
        Ensure.NotNull(blocks, nameof(blocks));
        // Only these two arguments are checked here. The items and the game state are used as
        // given.
        var visual = Ensure.NotNull(visuals, nameof(visuals)).Overlays;

        // Items not yet collected, last first, so that earlier ones end
        // up on top.
        for (var index = items.Count - 1; index >= 0; index--)
        {
            var item = items[index];
            // A collected item writes nothing, leaving whatever was revealed beneath it.
            if (system.HasCollectedItem(item.Location))
            {
                continue;
            }

            // Items with a picture of their own show it; the rest take
            // their block from the installed overlays.
            var revealed = CollectibleDefinitions.Items[item.Kind].Picture == CollectiblePictureSource.OwnPicture
                ? new RevealedBlock(RoomCellPicture.Of(new CollectiblePicture(item.Kind, CollectibleLook.Primary)), RevealedBlockArrangement.AsDefined)
                : Arranged(visual.TankBlock(item.Kind));
            // Items with a picture of their own are always unmirrored. Blocks from the installed
            // overlays keep their own mirroring.
            Write(blocks, revealed, item.Block, foregroundPosition);
        }

        if (roomOverlay is null)
        {
            return;
        }

        // The room overlay is written after the items, so it covers an item on the same block.
        foreach (var overlay in visual.RoomBlocks(roomOverlay))
        {
            Write(blocks, Arranged(overlay.Appearance), overlay.Block, foregroundPosition);
        }
    }

    private static RevealedBlock Arranged(RoomBlockAppearance appearance) =>
        new(RoomCellPicture.Of(appearance), XrayRevealMap.Mirrored(appearance.Mirroring));

    private static void Write(XrayRevealGrid blocks, RevealedBlock revealed, Position16<RoomBlocks> block, Position16<RoomPixels> foregroundPosition)
    {
        // For example, with the camera at block column 10, row 4, a block at column 12, row 9
        // lands at place 2, 5. A block at column 9, row 5 gives -1, 1 and is dropped.
        var place = block - RoomGridConversions.ToRoomBlock(foregroundPosition);
        if (place.X < 0 || place.Y < 0)
        {
            return;
        }

        // Places beyond the right or bottom edge are dropped by the grid itself.
        blocks.Show(Position16<RoomBlocks>.Of(place.X, place.Y), revealed);
    }
}

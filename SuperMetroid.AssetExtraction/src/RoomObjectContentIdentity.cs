/*
 * Computes content identities for installed room-object artwork by feeding labelled values into
 * SelectedPresentationHash in a fixed order. Setup blocks contribute each block's file id and the
 * appearance it shows. Every frame-based visual set goes through FrameImagesIdentity, which
 * records each frame's id, its cell count, and each cell's position and appearance. Ordinal string
 * sorting, plus ordering cells by row and then column, keeps the identity independent of enum,
 * dictionary or culture ordering.
 */
namespace SuperMetroid.AssetExtraction;

using System;
using System.Linq;

using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Draygon.Artwork;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Bosses.Phantoon.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Areas.Tourian.Artwork;

internal static partial class RoomObjectContentIdentity
{
    extension(InstalledRoomObjectSetupBlocks blocks)
    {
        public string ContentIdentity =>
            SelectedPresentationHash.Create(nameof(InstalledRoomObjectSetupBlocks),
                content =>
                {
                    // One-element buffer reused on each pass, so that a single appearance can go
                    // through AppendAppearances, which takes a span.
                    Span<RoomBlockAppearance> cell = stackalloc RoomBlockAppearance[1];
                    // Blocks are visited in ordinal order of their file ids rather than in enum
                    // order, so renumbering the enum leaves the identity unchanged, while renaming
                    // a file id changes it.
                    foreach (var block in Enum.GetValues<RoomObjectSetupBlock>().OrderBy(RoomObjectSetupBlockFiles.Id, StringComparer.Ordinal))
                    {
                        content.AppendName("block", RoomObjectSetupBlockFiles.Id(block));
                        cell[0] = blocks.Shown(block);
                        content.AppendAppearances("shows", cell);
                    }
                });
    }

    extension(RoomObjectTourianAccessVisuals visuals)
    {
        public string ContentIdentity =>
            FrameImagesIdentity("RoomObjectTourianAccessVisualCatalog", visuals.Images, RoomObjectTourianAccessVisualFiles.Family);
    }

    extension(InstalledDraygonCannonFrames visuals)
    {
        public string ContentIdentity =>
            FrameImagesIdentity(nameof(InstalledDraygonCannonFrames), visuals.Images, RoomObjectDraygonCannonVisualFiles.Family);
    }

    extension(InstalledPhantoonDoorFrames visuals)
    {
        public string ContentIdentity =>
            FrameImagesIdentity(nameof(InstalledPhantoonDoorFrames), visuals.Images, RoomObjectPhantoonDoorVisualFiles.Family);
    }

    extension(InstalledMotherBrainFakeDeathFrames visuals)
    {
        public string ContentIdentity =>
            FrameImagesIdentity(nameof(InstalledMotherBrainFakeDeathFrames), visuals.Images, RoomObjectMotherBrainFakeDeathVisualFiles.Family);
    }

    extension(InstalledMotherBrainGlassFrames visuals)
    {
        public string ContentIdentity =>
            FrameImagesIdentity(nameof(InstalledMotherBrainGlassFrames), visuals.Images, RoomObjectMotherBrainGlassVisualFiles.Family);
    }

    /// <summary>
    /// The caller supplies both the domain and the frame family, so pictures stored in different
    /// directories hash under different domains.
    /// </summary>
    public static string ContentIdentity(
        this InstalledRoomObjectPictures pictures,
        string directory,
        RoomObjectFrameFamily<RoomObjectDraw> family) =>
        FrameImagesIdentity(directory, pictures.Images, family);

    private static string FrameImagesIdentity<TFrame>(
        string domain,
        RoomObjectFrameImages<TFrame> images,
        RoomObjectFrameFamily<TFrame> family) =>
        SelectedPresentationHash.Create(domain, content =>
        {
            Span<RoomBlockAppearance> cell = stackalloc RoomBlockAppearance[1];
            // family.Ids maps frame keys to string ids. Frames are taken in ordinal order of the
            // id, and each frame's image is looked up by its key.
            foreach (var pair in family.Ids.OrderBy(static pair => pair.Value, StringComparer.Ordinal))
            {
                var image = images.Image(pair.Key);
                content.AppendName("frame", pair.Value);
                // The count goes in before the cells, so cells cannot move between adjacent frames
                // without changing the identity.
                content.Append("cells", image.Cells.Count);
                // Cells are taken row by row, by Y and then by X within a row, so (3,0) comes
                // before (0,1).
                foreach (var movedCell in image.Cells.OrderBy(static pair => pair.Key.Y).ThenBy(static pair => pair.Key.X))
                {
                    content.Append("x", movedCell.Key.X);
                    content.Append("y", movedCell.Key.Y);
                    cell[0] = movedCell.Value;
                    content.AppendAppearances("block", cell);
                }
            }
        });
}

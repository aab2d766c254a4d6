using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.World;

/// <summary>
/// The pictures room objects draw and the appearance of setup blocks, taken from the room-object artwork at
/// construction: every catalog's pictures gathered into one table keyed by draw, plus the installed setup-block rule.
/// The room looks an object's picture up rather than asking the object for one.
/// </summary>
[StateGraph]
internal sealed partial class RoomObjectVisuals
{
    /// <summary>
    /// Not readonly because Rebind replaces both fields together from a new artwork.
    /// </summary>
    private RoomObjectFrameImages<RoomObjectDraw> _pictures;
    private InstalledRoomObjectSetupBlocks _setupBlocks;

    internal RoomObjectVisuals(RoomObjectArtwork artwork)
    {
        // A draw listed in two catalogs makes construction throw rather than pick one picture.
        _pictures = PicturesOf(artwork);
        _setupBlocks = artwork.RoomObjectSetupBlocks;
    }

    /// <summary>
    /// The picture shown for draw <paramref name="draw"/>.
    /// </summary>
    internal RoomObjectFrameImage Image(RoomObjectDraw draw) => _pictures.Image(Ensure.NotNull(draw));

    /// <summary>
    /// How setup block <paramref name="block"/> is shown with the installed setup blocks.
    /// </summary>
    internal RoomBlockAppearance SetupBlock(RoomObjectSetupBlock block) => _setupBlocks.Shown(block);

    /// <summary>
    /// Rebinds the pictures and the setup-block rule to <paramref name="artwork"/>.
    /// </summary>
    internal void Rebind(RoomObjectArtwork artwork)
    {
        // The table is built before either field is assigned, so if ToDictionary throws on a draw
        // found in two catalogs, both fields keep the earlier artwork and stay matched.
        _pictures = PicturesOf(artwork);
        _setupBlocks = artwork.RoomObjectSetupBlocks;
    }

    /// <summary>
    /// Gathers the pictures of every catalog in the artwork into one draw-to-image table.
    /// </summary>
    private static RoomObjectFrameImages<RoomObjectDraw> PicturesOf(RoomObjectArtwork artwork) =>
        new RoomObjectFrameImages<RoomObjectDraw>(Ensure.NotNull(artwork).FamilyPictures
            .SelectMany(catalog => catalog.Pictures)
            .ToDictionary(picture => picture.Key, picture => picture.Value));
}

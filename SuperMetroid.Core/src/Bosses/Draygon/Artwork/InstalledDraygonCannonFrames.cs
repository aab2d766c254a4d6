/*
 * Wraps Draygon cannon frame images and exposes them to room-object code by re-keying each
 * DraygonCannonDraw to its RoomObjectDraw.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Draygon.Artwork;

public sealed partial class InstalledDraygonCannonFrames : IRoomObjectFamilyPictures
{
    internal InstalledDraygonCannonFrames(
        RoomObjectFrameImages<DraygonCannonDraw> images)
    {
        Images = Ensure.NotNull(images, nameof(images));
    }

    internal RoomObjectFrameImages<DraygonCannonDraw> Images { get; }

    /// <summary>
    /// Builds a new dictionary on each access. If two draws map to the same RoomObjectDraw,
    /// ToDictionary throws.
    /// </summary>
    IReadOnlyDictionary<RoomObjectDraw, RoomObjectFrameImage>
        IRoomObjectFamilyPictures.Pictures =>
        Images.All.ToDictionary(
            picture => (RoomObjectDraw)DraygonCannonDraws.Family.Of(picture.Key),
            picture => picture.Value);
}

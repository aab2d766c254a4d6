/*
 * Holds a required set of room-object frame images keyed by draw, and exposes the whole set
 * through the room-object family pictures interface.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.MotherBrain.Artwork;

public sealed partial class InstalledMotherBrainFakeDeathFrames : IRoomObjectFamilyPictures
{
    internal InstalledMotherBrainFakeDeathFrames(
        RoomObjectFrameImages<RoomObjectDraw> images)
    {
        Images = Ensure.NotNull(images, nameof(images));
    }

    internal RoomObjectFrameImages<RoomObjectDraw> Images { get; }

    /// <summary>
    /// The dictionary is reachable only through the interface, so code inside the assembly reads
    /// Images instead.
    /// </summary>
    IReadOnlyDictionary<RoomObjectDraw, RoomObjectFrameImage> IRoomObjectFamilyPictures.Pictures => Images.All;
}

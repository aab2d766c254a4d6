namespace SuperMetroid.Core.Bosses.MotherBrain.Artwork;

using SuperMetroid.Core.Rooms.RoomObjects;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The single-glass-panel pictures handed to the room loader, keyed by
/// the room's draw selector so each resolves to its own panel picture.
/// </summary>
public sealed partial class InstalledMotherBrainGlassFrames : IRoomObjectFamilyPictures
{
    internal InstalledMotherBrainGlassFrames(RoomObjectFrameImages<MotherBrainGlassDraw> images)
    {
        Images = Ensure.NotNull(images, nameof(images));
    }

    internal RoomObjectFrameImages<MotherBrainGlassDraw> Images { get; }

    /// <summary>
    /// The loader's map is keyed by room draw, so each glass draw is converted through the family;
    /// ToDictionary throws if two draws convert to one key.
    /// </summary>
    IReadOnlyDictionary<RoomObjectDraw, RoomObjectFrameImage> IRoomObjectFamilyPictures.Pictures =>
        Images.All.ToDictionary(
            picture => (RoomObjectDraw)MotherBrainGlassDraws.Family.Of(picture.Key),
            picture => picture.Value);
}

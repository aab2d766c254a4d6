using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// A named written picture and where, in plane pixels, the room's writer put its
/// corner.
/// </summary>
/// <param name="Picture">The name the room's sheet holds the picture under.</param>
/// <param name="Corner">Where the writer put the picture's top-left corner.</param>
public readonly partial record struct WrittenPicture(string Picture, Position16<PlanePixels> Corner);

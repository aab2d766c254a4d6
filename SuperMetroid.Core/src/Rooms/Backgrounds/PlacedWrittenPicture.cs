using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// A background picture and the corner it is written down at, in plane pixel
/// terms.
/// </summary>
public readonly partial record struct PlacedWrittenPicture
{
    public PlacedWrittenPicture(LayeredPicture picture, Position16<PlanePixels> corner)
    {
        // The null check runs before ShowsSomething is called on the same argument below.
        Picture = Ensure.NotNull(picture, nameof(picture));
        Corner = corner;

        // A picture that installs neither part is refused, so Size always comes from what the
        // picture reports it shows.
        if (!picture.ShowsSomething(out var size))
            throw new InvalidDataException("A written picture installs neither of its parts.");

        Size = size;
    }


    public LayeredPicture Picture { get; }

    /// <summary>The corner of this picture in the plane.</summary>
    public Position16<PlanePixels> Corner { get; }

    public Extent16<ImagePixels> Size { get; }
}

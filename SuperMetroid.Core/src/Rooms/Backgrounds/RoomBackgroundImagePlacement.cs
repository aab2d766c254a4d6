using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>How a background picture covers the room's background cells.</summary>
/// <remarks>
/// Every rectangle lies inside both the covered area and its picture, and none
/// of them is empty.
/// </remarks>
public sealed partial class RoomBackgroundImagePlacement
{
    private RoomBackgroundImagePlacement(
        RoomBackgroundImage image, ImmutableArray<RoomBackgroundImagePiece> pieces, Extent16<BackgroundPixels> area)
    {
        if (area.X == 0 || area.Y == 0)
            throw new ArgumentException($"Room background {image.Name} is placed on an empty area.", nameof(area));
        // Each piece must be non-empty and end at or before the far edges of both the area and the
        // picture; an empty list of pieces is accepted.
        foreach (var piece in pieces)
            if (piece.Size.X == 0 || piece.Size.Y == 0
                || piece.Corner.X + piece.Size.X > area.X || piece.Corner.Y + piece.Size.Y > area.Y
                || piece.Source.X + piece.Size.X > image.Size.X || piece.Source.Y + piece.Size.Y > image.Size.Y)
                throw new ArgumentException(
                    $"Room background {image.Name} places a rectangle outside its area or its picture.",
                    nameof(pieces));

        Pieces = pieces;
        Area = area;
    }

    /// <summary>How the picture is divided up.</summary>
    public ImmutableArray<RoomBackgroundImagePiece> Pieces { get; }

    /// <summary>How big the covered block of background cells is.</summary>
    public Extent16<BackgroundPixels> Area { get; }

    /// <summary>Covers an area the size of the picture with the whole picture, one to one.</summary>
    public static RoomBackgroundImagePlacement Whole(RoomBackgroundImage image)
    {
        Ensure.NotNull(image);
        // A 256 by 128 picture gives one piece at 0,0 reading from 0,0 that exactly fills both; a
        // picture with a zero side throws.
        var size = new Extent16<BackgroundPixels>(image.Size.X, image.Size.Y);
        // The fresh array is wrapped without copying, and nothing else holds it.
        return new RoomBackgroundImagePlacement(
            image,
            ImmutableCollectionsMarshal.AsImmutableArray(new[]
            {
                new RoomBackgroundImagePiece(default, default, size),
            }),
            size);
    }
}

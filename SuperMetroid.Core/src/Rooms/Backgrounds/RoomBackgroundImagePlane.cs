using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// One source image reduced to tile picture cells and placed on a room background panel.
/// </summary>
public sealed partial class RoomBackgroundImagePlane : IStateGraphNode
{
    /// <summary>
    /// The tile pictures for this image, in row-major order over its covered blocks.
    /// </summary>
    private readonly LayeredPicture[] cells;

    /// <summary>
    /// Creates a plane from its image, extracted cells and placement.
    /// </summary>
    public RoomBackgroundImagePlane(RoomBackgroundImage image, LayeredPicture[] cells, RoomBackgroundImagePlacement placement)
    {
        // Checked first, because the next checks read its CellCount.
        Ensure.NotNull(image);
        this.cells = Ensure.NotNull(cells);
        // Cell(i) assumes one picture per covered block of the image. A count that differs from
        // image.CellCount would leave indexes with no picture or pictures no block selects.
        Ensure.LengthEqual(cells, image.CellCount);
        Placement = Ensure.NotNull(placement);
        // Only the image's Picture and Size are kept; the image itself is not stored on the plane.
        Picture = image.Picture;
        Size = image.Size;
    }

    /// <summary>
    /// The panel cells this plane paints and the image pixels those cells sample from.
    /// </summary>
    public RoomBackgroundImagePlacement Placement { get; }

    /// <summary>
    /// The panel cells this plane paints; see <see cref="RoomBackgroundImagePlacement.Area"/>.
    /// </summary>
    public Extent16<BackgroundPixels> Area => Placement.Area;

    /// <summary>
    /// Each covered block's own mapping from panel pixels to image pixels; see
    /// <see cref="RoomBackgroundImagePlacement.Pieces"/>.
    /// </summary>
    public ImmutableArray<RoomBackgroundImagePiece> Pieces => Placement.Pieces;

    /// <summary>
    /// The source images, by layer order.
    /// </summary>
    public LayeredPicture Picture { get; }

    /// <summary>
    /// The image's extent, whole image.
    /// </summary>
    public Extent16<ImagePixels> Size { get; }

    /// <summary>
    /// How many tile pictures make up this plane.
    /// </summary>
    public int CellCount => cells.Length;

    /// <summary>
    /// A tile picture by its row-major index.
    /// </summary>
    /// <param name="cell">The cell's row-major index.</param>
    public LayeredPicture Cell(int cell) => cells[cell];
}

using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

// The plane a picture grid's stitched background is drawn over (RenderingSpecification's preamble):
// every placed picture at its offset from the plane's origin — so a picture's alpha receives the plane
// beneath it (document 15, Spec_Bg3_04txOffset_MovesPicture_AndPicturesBehindIt_OnSameLayer).
public sealed partial class PicturedPlane : IEquatable<PicturedPlane>
{
    public PicturedPlane(ImmutableArray<PlacedPlanePicture> pictures)
    {
        // A default array is rejected, but an empty one is accepted and gives a plane with no
        // pictures.
        if (pictures.IsDefault)
            throw new ArgumentException("A pictured plane needs its placements.", nameof(pictures));
        foreach (var placed in pictures)
            Ensure.NotNull(placed.Picture);
        Pictures = pictures;
    }

    public ImmutableArray<PlacedPlanePicture> Pictures { get; }

    /// <summary>
    /// Equal when the placements match one by one in the same order; the array reference itself is
    /// not compared.
    /// </summary>
    public bool Equals(PicturedPlane? other) => other is not null && Pictures.AsSpan().SequenceEqual(other.Pictures.AsSpan());
    public override bool Equals(object? obj) => Equals(obj as PicturedPlane);
    /// <summary>
    /// Length only: equal sequences always share it, so this stays consistent with Equals.
    /// </summary>
    public override int GetHashCode() => Pictures.Length;
}


// A pictured plane drawn as one display layer: every placement at its offset into the plane, the whole
// plane at the layer's scroll.
public sealed partial record PicturedPlaneLayer(
    PicturedPlane Plane, Spatial.Offset16<PlanePixels> Scroll) : DisplayLayer
{
    /// <summary>
    /// The init accessor checks again so a with-expression cannot set a null plane.
    /// </summary>
    public PicturedPlane Plane { get; init => field = Ensure.NotNull(value); } = Ensure.NotNull(Plane, nameof(Plane));
    public bool DrawsOpaque { get; init; }
    public BackgroundPixelation Pixelation { get; init; } = BackgroundPixelation.Unpixelated;

    public void Deconstruct(out PicturedPlane Plane, out Spatial.Offset16<PlanePixels> Scroll)
        => (Plane, Scroll) = (this.Plane, this.Scroll);
}


// A rectangular field of one-square cells, each either a picture (with its placement flags) or empty
// (documents 08 and 12) — the spatial form SamusPoseCensusSpecification's drawn-range map grew toward,
// realized whole now that two consumers share it (the room map screen's mosaic and the projected
// reconstruction room). Eight-pixel cells are the substrate's own square
// (MapScreenSpecification/LogicalPixels), so the grid reads as that axis's pixel-shape census; the
// census's production reading and the stitching (cartography) are separate reproductions.
public sealed partial class PictureGrid : IEquatable<PictureGrid>
{
    public const int CellPixels = 8;                        // no named owner in the spec (see the playfield's note)

    // A picture in a cell must be one cell square: anything else is not this grid's content.
    public PictureGrid(Spatial.Extent16<Spatial.MapTiles> size,
        ImmutableArray<GridPicture?> cells)
    {
        if (size.X == 0 || size.Y == 0)
            throw new ArgumentOutOfRangeException(nameof(size), size, "A picture grid is at least one square along each axis.");
        if (cells.IsDefault) throw new ArgumentException("A picture grid needs its cells.", nameof(cells));
        // One cell per square, so a 4x3 grid needs exactly 12 cells.
        Ensure.LengthEqual(cells.AsSpan(), size.X * size.Y);
        foreach (var cell in cells)
        {
            // Null cells are empty squares and pass without a size check.
            if (cell is { Picture: var picture } &&
                (picture.Size.X != CellPixels || picture.Size.Y != CellPixels))
                throw new ArgumentException(
                    $"A grid cell's picture is {picture.Size.X}x{picture.Size.Y}, not one {CellPixels}-pixel square.", nameof(cells));
        }
        Size = size;
        Cells = cells;
    }

    public Spatial.Extent16<Spatial.MapTiles> Size { get; }
    public ImmutableArray<GridPicture?> Cells { get; }

    // Value equality over the cells' content references (not per-cell but whole — caching and goldens).
    public bool Equals(PictureGrid? other)
    {
        // Equal sizes give both arrays the same length, so the loop never reads past the end of
        // other.Cells.
        if (other is null || other.Size != Size) return false;
        for (var index = 0; index < Cells.Length; index++)
            if (!Same(Cells[index], other.Cells[index])) return false;
        return true;
    }
    private static bool Same(GridPicture? mine, GridPicture? theirs) =>
        (mine, theirs) switch
        {
            (null, null) => true,
            (GridPicture a, GridPicture b) => ReferenceEquals(a.Picture, b.Picture) && a.Mirroring == b.Mirroring,
            _ => false,
        };
    public override bool Equals(object? obj) => Equals(obj as PictureGrid);
    /// <summary>
    /// Hashes only the size and cell count, which equal grids always share.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(Size, Cells.Length);
}

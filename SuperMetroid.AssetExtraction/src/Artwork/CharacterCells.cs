using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// A measure and an offset in character cells — 8×8-pixel units, the natural step of tilemap-backed
/// artwork (see <see cref="CharacterCellConversions"/>).
/// </summary>
public sealed partial class CharacterCells : ISpatialSpace;

/// <summary>
/// A measure and an offset in character pixels, the pixels of character-cell artwork (see <see cref="CharacterCells"/>).
/// </summary>
public sealed partial class CharacterPixels : ISpatialSpace;

/// <summary>
/// Conversions from <see cref="CharacterCells"/> to a pixel space, eight pixels to a cell edge: a cell's
/// corner pixel and the pixels a cell offset spans.
/// </summary>
public static partial class CharacterCellConversions
{
    /// <summary>The pixels along one edge of a cell.</summary>
    public const int CellPixels = 8;

    /// <summary>The pixel a cell's corner is at.</summary>
    public static Position16<TSpace> CornerPixel<TSpace>(this Position16<CharacterCells> cell)
        where TSpace : ISpatialSpace
        => new(cell.X * CellPixels, cell.Y * CellPixels);

    /// <summary>A cell offset's pixel span — eight times each axis.</summary>
    public static Offset16<TSpace> PixelOffset<TSpace>(this Offset16<CharacterCells> offset)
        where TSpace : ISpatialSpace
        => new(offset.X * CellPixels, offset.Y * CellPixels);
}

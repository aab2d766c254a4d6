/*
 * Converts a background tile into an atlas column and row plus palette, priority and flip flags,
 * and back again. Of splits the tile index by the atlas width, and Placement checks the fields and
 * rebuilds the index, so both need the same column count.
 */
using SuperMetroid.AssetExtraction.Artwork;
using System.IO;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

public sealed partial record MapPresentationCell
{
    public required int TileColumn { get; init; }
    public required int TileRow { get; init; }
    public required int Palette { get; init; }
    public required bool Priority { get; init; }
    public required bool FlipX { get; init; }
    public required bool FlipY { get; init; }

    /// <summary>
    /// With 16 columns, tile 37 gives column 5 and row 2.
    /// </summary>
    internal static MapPresentationCell Of(BackgroundTile tile, int columns) =>
        new()
        {
            TileColumn = tile.Tile % columns,
            TileRow = tile.Tile / columns,
            Palette = tile.ColourVariant,
            Priority = tile.HighPriority,
            FlipX = tile.FlipHorizontally,
            FlipY = tile.FlipVertically,
        };

    internal BackgroundTile Placement(int columns, int rows, string cell)
    {
        // The unsigned casts make negative values fail these bounds checks too.
        if ((uint)TileColumn >= (uint)columns || (uint)TileRow >= (uint)rows || (uint)Palette >= 8u)
        {
            throw new InvalidDataException(cell + " has an invalid atlas coordinate or palette.");
        }

        return new BackgroundTile(TileRow * columns + TileColumn, Palette, FlipX, FlipY, Priority);
    }
}

using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// One background tilemap cell as the installed documents hold it: its character by column and row
/// of the 32-wide character picture, its palette, priority and flips.
/// </summary>
public sealed partial record RoomBackgroundTilemapCell
{
    /// <summary>Characters per row of the character picture a cell's column and row count in.</summary>
    internal const int CharacterColumns = 32;

    public required int TileColumn { get; init; }
    public required int TileRow { get; init; }
    public required int Palette { get; init; }
    public required bool Priority { get; init; }
    public required bool FlipX { get; init; }
    public required bool FlipY { get; init; }

    /// <summary>The tile the cell places; a cell outside the characters or palettes fails naming <paramref name="context"/>.</summary>
    internal BackgroundTile Placement(string context)
    {
        if (TileColumn is < 0 or >= CharacterColumns || TileRow < 0)
            throw new InvalidDataException($"{context} names a character outside the picture.");
        try
        {
            return new BackgroundTile(TileRow * CharacterColumns + TileColumn, Palette, FlipX, FlipY, Priority);
        }
        catch (ArgumentOutOfRangeException exception)
        {
            throw new InvalidDataException($"{context} names a character or palette outside their range.", exception);
        }
    }

    /// <summary>The cell that places <paramref name="tile"/>.</summary>
    internal static RoomBackgroundTilemapCell Of(BackgroundTile tile) => new()
    {
        TileColumn = tile.Tile % CharacterColumns,
        TileRow = tile.Tile / CharacterColumns,
        Palette = tile.ColourVariant,
        Priority = tile.HighPriority,
        FlipX = tile.FlipHorizontally,
        FlipY = tile.FlipVertically,
    };
}

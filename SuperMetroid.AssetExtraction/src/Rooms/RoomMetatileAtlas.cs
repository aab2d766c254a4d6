/*
 * Load parses a block document, checks its version and block count, and flattens each block's
 * quadrants into one private tile array, so block n occupies entries 4n to 4n+3. Block slices that
 * array without copying, BlockTiles hands out a copy, and Write serializes with the same JSON
 * options Load reads with.
 */
using System.Collections.Immutable;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// One block set's metatiles: each block's four tiles, top left, top right, bottom left and bottom
/// right, as the installed block document holds them.
/// </summary>
public sealed partial class RoomMetatileAtlas
{
    internal const int Version = 1;

    private readonly BackgroundTile[] tiles;

    private RoomMetatileAtlas(BackgroundTile[] tiles) => this.tiles = tiles;

    /// <summary>The blocks' tiles, four to a block.</summary>
    public ImmutableArray<BackgroundTile> BlockTiles => [.. tiles];

    /// <summary>How many blocks the set holds.</summary>
    public int BlockCount => tiles.Length / 4;

    /// <summary>The four tiles of block <paramref name="block"/>.</summary>
    public ReadOnlySpan<BackgroundTile> Block(int block)
    {
        // The uint cast turns a negative block into a huge value, so one comparison rejects both
        // ends: with 3 blocks, -1 and 3 both throw.
        if ((uint)block >= (uint)BlockCount)
            throw new ArgumentOutOfRangeException(nameof(block), block, $"The block set holds {BlockCount} blocks.");
        return tiles.AsSpan(block * 4, 4);
    }

    internal static void Write(Stream json, RoomMetatileDocument document)
    {
        Ensure.NotNull(json, nameof(json));
        json.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<RoomMetatileDocument>(ArtworkJson.Options)));
    }

    internal static RoomMetatileAtlas Load(Stream json)
    {
        var document = JsonAssetDocument.Read<RoomMetatileDocument>(json, ArtworkJson.Options, "room block set");
        if (document.Version != Version || document.Blocks is null)
            throw new InvalidDataException("A room block set requires the supported version and its blocks.");
        // Blocks are converted to bytes at eight per block, so the shared size rule rejects an
        // empty document and one of more than 1024 blocks.
        RoomMetatileFormat.ValidateBlockCount(document.Blocks.Length * RoomMetatileFormat.BlockBytes);
        var tiles = new BackgroundTile[document.Blocks.Length * 4];
        for (int block = 0; block < document.Blocks.Length; block++)
        {
            var definition = document.Blocks[block] ?? throw new InvalidDataException($"Room block {block} is null.");
            // This array order fixes each quadrant's index, matching the top-left, top-right,
            // bottom-left, bottom-right layout Block returns.
            RoomMetatileCell?[] cells = [definition.TopLeft, definition.TopRight, definition.BottomLeft, definition.BottomRight];
            for (int quadrant = 0; quadrant < 4; quadrant++)
                tiles[block * 4 + quadrant] = Tile(cells[quadrant], $"Room block {block} quadrant {quadrant}");
        }

        return new RoomMetatileAtlas(tiles);
    }

    private static BackgroundTile Tile(RoomMetatileCell? cell, string context)
    {
        // A column outside a row would alias a character of the next row, since the index is row
        // times CharacterColumns plus column.
        if (cell is null || cell.TileColumn is < 0 or >= RoomBackgroundTilemapCell.CharacterColumns || cell.TileRow < 0)
            throw new InvalidDataException($"{context} names no character of the picture.");
        try
        {
            // Row 2, column 3 becomes character 2 × CharacterColumns + 3.
            return new BackgroundTile(cell.TileRow * RoomBackgroundTilemapCell.CharacterColumns + cell.TileColumn,
                cell.Palette, cell.FlipX, cell.FlipY, cell.Priority);
        }
        catch (ArgumentOutOfRangeException exception)
        {
            // BackgroundTile's own range checks on character and palette surface as format errors
            // naming the block and quadrant.
            throw new InvalidDataException($"{context} names a character or palette outside their range.", exception);
        }
    }
}

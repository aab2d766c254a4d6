using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>Reads pause-screen tilemap words into installed cells; the reverse of PauseTileGrid.</summary>
internal static partial class PauseTileWords
{
    /// <summary>Characters in one pause atlas: 32 columns of 8 rows.</summary>
    private const int AtlasCharacters = 256;

    /// <summary>
    /// Characters 0 to 255 are the map atlas's and 256 to 511 the interface atlas's; a word naming a
    /// higher character has no atlas and throws.
    /// </summary>
    internal static PauseBackdropCell FromWord(int word, string name)
    {
        BackgroundTile tile = BackgroundTileWords.ToTile(word);
        if (tile.Tile >= 2 * AtlasCharacters)
            throw new InvalidDataException($"Pause cell {name} names character {tile.Tile}, outside both pause atlases.");
        int character = tile.Tile % AtlasCharacters;
        return new PauseBackdropCell
        {
            Atlas = tile.Tile < AtlasCharacters ? PauseAtlas.Map : PauseAtlas.Interface,
            TileColumn = character % 32,
            TileRow = character / 32,
            Palette = tile.ColourVariant,
            FlipX = tile.FlipHorizontally,
            FlipY = tile.FlipVertically,
            Priority = tile.HighPriority,
        };
    }
}

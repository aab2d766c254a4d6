using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Shared enemy graphics set ($B4 tile copy / $B6 fixed-block) plus its tileset palette table.</summary>
internal abstract partial record RoomEnemyGraphicsSetSource : IStateGraphNode
{
    internal abstract string Name { get; }
    internal abstract int TileByteCount { get; }
    /// <summary>
    /// Null when this set has no fixed block.
    /// </summary>
    internal abstract int? FixedBlock { get; }
    /// <summary>
    /// Tile bytes and the palette sheet both come from the same extracted artwork passed in.
    /// </summary>
    internal abstract ReadOnlyMemory<byte> TilesIn(EnemyTileSourceArtwork artwork);
    internal abstract EnemyPaletteSheet PaletteIn(EnemyTileSourceArtwork artwork);
}

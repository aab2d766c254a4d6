/*
 * Wraps one unplaced enemy artwork value as a room enemy graphics set source, taking its tile byte
 * count and optional fixed block from definition tables and its tiles and palette from a given
 * source.
 */
using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Enemies.Artwork;

using System.Collections.Immutable;

namespace SuperMetroid.AssetExtraction.Enemies;

internal sealed partial record GraphicsSetUnplacedArtwork(UnplacedEnemyArtwork Artwork) : RoomEnemyGraphicsSetSource
{
    internal override string Name => Artwork.ToString();

    internal override int TileByteCount => Ensure.Listed(EnemyTileSetDefinitions.UnplacedByteCounts, Artwork);

    /// <summary>
    /// Null when the artwork has no entry in the fixed-block table.
    /// </summary>
    internal override int? FixedBlock => EnemyTileSetDefinitions.UnplacedFixedBlocks
        .TryGetValue(Artwork, out int block)
        ? block : null;

    internal override ReadOnlyMemory<byte> TilesIn(EnemyTileSourceArtwork artwork)
        => artwork.UnplacedTilesOf(Artwork);

    internal override EnemyPaletteSheet PaletteIn(EnemyTileSourceArtwork artwork)
        => artwork.UnplacedPaletteOf(Artwork);
}

/*
 * Describes one enemy as a graphics-set source: its name, tile size, fixed block, tiles and
 * palette each come from looking up or delegating with its definition id.
 */
using System;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// One enemy in a room enemy graphics set as the set is read.
/// </summary>
internal sealed partial record GraphicsSetEnemy(EnemyDefinitionId DefinitionId) : RoomEnemyGraphicsSetSource
{
    internal override string Name => DefinitionId.ToString();

    internal override int TileByteCount =>
        Ensure.Listed(EnemyTileSetDefinitions.ByteCounts, DefinitionId, nameof(DefinitionId));

    /// <summary>
    /// An enemy absent from FixedBlocks yields null, meaning it has no fixed staging block.
    /// </summary>
    internal override int? FixedBlock =>
        EnemyTileSetDefinitions.FixedBlocks.TryGetValue(DefinitionId, out int block)
            ? block
            : null;

    /// <summary>
    /// The artwork, not this record, picks the tiles, keyed by the definition id.
    /// </summary>
    internal override ReadOnlyMemory<byte> TilesIn(EnemyTileSourceArtwork artwork) =>
        artwork.TilesOf(DefinitionId);

    internal override EnemyPaletteSheet PaletteIn(EnemyTileSourceArtwork artwork) =>
        artwork.PaletteOf(DefinitionId);
}

using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Projects room graphics sets into extracted room art identities.
/// </summary>
internal static partial class RoomTilesetSets
{
    /// <summary>
    /// Each property indexes a dictionary by graphics set, so a set missing from any of the three
    /// source maps throws KeyNotFoundException.
    /// </summary>
    extension(TilesetDefinition tileset)
    {
        /// <summary>Gets the primary CRE character table loaded by this graphics set.</summary>
        internal RoomCharacterSet Characters => RoomTilesetCharacterDefinitions.CharacterSources[tileset.GraphicsSet];
        /// <summary>Gets the block table loaded by this graphics set.</summary>
        internal RoomBlockSet Blocks => RoomTilesetTableDefinitions.BlockSources[tileset.GraphicsSet];
        /// <summary>Gets the palette exported for this graphics set.</summary>
        internal RoomPaletteSet Palette => RoomTilesetTableDefinitions.PaletteSources[tileset.GraphicsSet];
    }
}

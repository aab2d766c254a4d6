using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// One <c>VRAM_Write_Entry</c>'s transform on <c>$7E:C000</c>
/// (<c>Tilemap_VRAM_writes_of_enemies</c>): the 16-bit tile values
/// written, <c>bank 7E</c> offset
/// <c>0xC000+(fieldOffset+0x40i)*2</c> for i over the values.
/// </summary>
/// <param name="FirstCell">The record's 5-bit field offset.</param>
/// <param name="Tiles">The consecutive tile values.</param>
[StateGraph]
internal readonly partial record struct EnemyBg2TilemapWrite(
    int FirstCell,
    ReadOnlyMemory<BackgroundTile> Tiles);

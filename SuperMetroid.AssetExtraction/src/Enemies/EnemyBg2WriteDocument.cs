using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The visible <c>VRAM write_of_enemy</c> transform of one
/// <c>Enemy_writes_lists</c> header's VRAM-write list: the
/// <see cref="RoomBackgroundTilemapCell"/> rows at a given X and Y.
/// </summary>
[StateGraph]
public sealed partial record EnemyBg2WriteDocument
{
    /// <summary>
    /// The <c>VRAM_Write_Entry</c> X field.
    /// </summary>
    public required int X { get; init; }

    /// <summary>
    /// The <c>VRAM_Write_Entry</c> Y field.
    /// </summary>
    public required int Y { get; init; }

    /// <summary>
    /// The row's exact cells as extracted from
    /// <c>Tilemap_VRAM_writes_of_enemies</c>.
    /// </summary>
    public required RoomBackgroundTilemapCell[] Tiles { get; init; }
}

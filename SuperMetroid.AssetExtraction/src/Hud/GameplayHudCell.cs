using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// One HUD tilemap cell as the installed documents hold it: its character by column and row of the
/// 32-wide HUD character picture, its palette, priority and flips.
/// </summary>
public sealed partial record GameplayHudCell
{
    public required int TileColumn { get; init; }
    public required int TileRow { get; init; }
    public required int Palette { get; init; }
    public required bool Priority { get; init; }
    public required bool FlipX { get; init; }
    public required bool FlipY { get; init; }
}

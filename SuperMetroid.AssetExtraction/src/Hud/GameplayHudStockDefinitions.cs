/*
 * Holds the fixed layout numbers the extractor uses: cell indexes on a 32-column grid for energy
 * tanks, item icons and auto-reserve cells, plus palettes, tiles, anchors and icon widths.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

internal static partial class GameplayHudStockCells
{
    internal static int EnergyTankCell(int tank)
    {
        // The unsigned cast also rejects negatives. Tanks 0–6 take indexes 33–39 (row 1, columns
        // 1–7) and tanks 7–13 take 1–7 on row 0, so tank 8 gives 2.
        if ((uint)tank >= 14u)
            throw new ArgumentOutOfRangeException(nameof(tank));
        return 1 + tank % 7 + (tank < 7 ? 32 : 0);
    }

    internal static int ItemCell(int item)
    {
        if ((uint)item >= (uint)GameplayHudStockDefinitions.IconSourceOrder.Count)
            throw new ArgumentOutOfRangeException(nameof(item));
        // Item 0 starts at 10 and each later item sits three cells further plus one, giving 10,
        // 14, 17, 20, 23.
        return 10 + item * 3 + (item > 0 ? 1 : 0);
    }

    internal static int AutoReserveCellIndex(int cell)
    {
        if ((uint)cell >= 6u)
            throw new ArgumentOutOfRangeException(nameof(cell));
        // Lays six cells in a block two wide and three high from column 8: 8, 9, 40, 41, 72, 73.
        return 8 + cell % 2 + cell / 2 * 32;
    }
}

internal static partial class GameplayHudStockDefinitions
{
    internal const int Version = 2;
    internal const int SelectedPalette = 4;
    internal const int DeselectedPalette = 5;
    internal const int HealthAnchorByteOffset = 140;
    internal const int MissileAnchorByteOffset = 148;
    internal const int SuperMissileAnchorByteOffset = 156;
    internal const int PowerBombAnchorByteOffset = 162;

    internal static BackgroundTile Blank { get; } = new(15, 3, true);
    internal static BackgroundTile FilledEnergyTank { get; } = new(49, 2, true);
    internal static BackgroundTile EmptyEnergyTank { get; } = new(48, 5, true);
    internal static Position16<CharacterCells> MinimapAnchor { get; } = new(26, 0);
    internal static IReadOnlyList<HudIcon> IconSourceOrder { get; } = [HudIcon.Missile, HudIcon.SuperMissile, HudIcon.PowerBomb, HudIcon.Grapple, HudIcon.XRay];
    /// <summary>
    /// Widths are in cells; the extractor reads twice this many words per icon, in IconSourceOrder
    /// order.
    /// </summary>
    internal static IReadOnlyDictionary<HudIcon, int> IconWidths { get; } = new Dictionary<HudIcon, int> { [HudIcon.Missile] = 3, [HudIcon.SuperMissile] = 2, [HudIcon.PowerBomb] = 2, [HudIcon.Grapple] = 2, [HudIcon.XRay] = 2 };
}

/*
 * Kraid BG2 composition sizes, counted in 2-byte tilemap cells: a 0x1000-byte source holds 2048
 * cells, split into two 1024-cell pages.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Native Kraid BG2 composition constants.</summary>
internal static partial class KraidWorkingMapDefinitions
{
    internal const int SourceTilemapBytes = 0x1000;
    internal const int SourceTilemapCells = SourceTilemapBytes / 2;
    internal const int WorkingMapCells = SourceTilemapCells;
    internal const int LowerPageFirstCell = SourceTilemapCells / 2;
    /// <summary>
    /// 0x600 bytes is 768 cells, the share of the lower source moved into the second page.
    /// </summary>
    internal const int LowerSourceCopiedCells = 0x600 / 2;
    internal const int PageCells = LowerPageFirstCell;
    internal const int HeadImageCells = 0x160;
    /// <summary>
    /// 0x7E0 is 2016, which leaves the final 32 cells for BlankTile.
    /// </summary>
    internal const int BlankRowFirstCell = 0x7E0;
    /// <summary>Blank cell used to fill the working map's trailing cells.</summary>
    internal static BackgroundTile BlankTile { get; } = new(824, 0, false, default);
}

/*
 * Composes a 2048-cell BG2 working map from two 2048-cell source tilemaps. The first 1024 cells
 * come from the upper source. The second 1024 begin with the lower source's first 768 cells moved
 * up one page. The final 32 cells are blank. Cells taken by either page copy have high priority
 * cleared, while lower cells 1792 to 2015 keep their own.
 */
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Builds Kraid's authored BG2-only 64x32 working map from original PC artwork.</summary>
internal static partial class KraidWorkingMap
{
    /// <summary>Composes the two original source halves in native BG2 order.</summary>
    internal static BackgroundTile[] Compose(KraidBackgroundArtwork art)
    {
        Ensure.NotNull(art, nameof(art));
        var upper = art.Upper.Tiles.Span;
        var lower = art.Lower.Tiles.Span;
        // Each source must hold exactly 2048 cells; any other length throws.
        if (upper.Length != KraidWorkingMapDefinitions.SourceTilemapCells ||
            lower.Length != KraidWorkingMapDefinitions.SourceTilemapCells)
        {
            throw new InvalidDataException($"Kraid BG2 sources must each hold {KraidWorkingMapDefinitions.SourceTilemapCells} cells; " +
                $"upper={upper.Length}, lower={lower.Length}.");
        }

        var composed = new BackgroundTile[KraidWorkingMapDefinitions.WorkingMapCells];
        lower[..KraidWorkingMapDefinitions.SourceTilemapCells].CopyTo(composed);
        // This must run before the upper-page loop, which overwrites the cells it reads. Example:
        // lower cell 5 lands at cell 1029.
        for (int cell = 0; cell < KraidWorkingMapDefinitions.LowerSourceCopiedCells; cell++)
        {
            composed[KraidWorkingMapDefinitions.LowerPageFirstCell + cell] =
                composed[cell] with { HighPriority = false };
        }

        for (int cell = 0; cell < KraidWorkingMapDefinitions.PageCells; cell++)
        {
            composed[cell] = upper[cell] with { HighPriority = false };
        }
        // Fills cells 2016 to 2047 with the blank tile.
        composed.AsSpan(
            KraidWorkingMapDefinitions.BlankRowFirstCell,
            KraidWorkingMapDefinitions.WorkingMapCells - KraidWorkingMapDefinitions.BlankRowFirstCell).Fill(
            KraidWorkingMapDefinitions.BlankTile);
        return composed;
    }
}

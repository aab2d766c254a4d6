using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Assets;

namespace SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;

/// <summary>The character pages the Ceres escape loads beside the enemies' own, each installed as
/// its own PNG.</summary>
internal static partial class CeresEscapeTileArtworkDefinitions
{
    /// <summary>
    /// The five warning-text pages together: four of 16 characters and one of 8, 32 bytes each
    /// (<see cref="CeresWarningTextPages"/>), 2304 bytes.
    /// </summary>
    internal static readonly TileSheetDefinition WarningText = new(
        CeresWarningTextPages.ByteOffset(CeresWarningTextPageDefinitions.PageCount - 1)
            + CeresWarningTextPages.ByteCount(CeresWarningTextPageDefinitions.PageCount - 1),
        "ceres-escape-warning-text-tiles.png");

    /// <summary>The escape doors' characters: the 0x600 bytes from their source up to the timer
    /// characters that follow them in the same bank.</summary>
    internal static readonly TileSheetDefinition Doors = new(0x600, "ceres-escape-door-tiles.png");

    /// <summary>Each page once; the order sets which missing page is reported first.</summary>
    internal static readonly ImmutableArray<TileSheetDefinition> All = [WarningText, Doors];
}

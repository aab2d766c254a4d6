using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>
/// The pause screen's reserve-counter digits, and where the counter and the arrow lie. The
/// cartridge's digit tiles are data the repository lacks: digit zero takes tile 0, and the digits
/// after it follow (PauseReserveUiTiles.DigitTile). So are the counter's and the arrow's places:
/// the counter takes the row below the reserve-tank label, from its third column, and the arrow
/// the two cells before the mode label.
/// </summary>
internal static partial class PauseReserveUiDefinitions
{
    internal static BackgroundTile DigitZeroTile { get; } = new(0, 0, false);

    /// <summary>The counter's first cell, from the reserve-tank label's first cell.</summary>
    internal const int DigitColumnsFromTank = 2, DigitRowsFromTank = 1;

    /// <summary>The arrow's cells, left of the mode label's first cell.</summary>
    internal const int ArrowCellsBeforeMode = 2;

    /// <summary>The labels' words: the mode and tank labels seven, the Manual and Auto words four.</summary>
    internal const int LabelWords = 7, ModeWords = 4;

    /// <summary>The arrow's palette: the bevel group whose colours the arrow colours replace.</summary>
    internal const int ArrowPalette = 6, ArrowShadeColour = 6, ArrowLightColour = 11;
}

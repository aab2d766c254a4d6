/*
 * Holds the cell indices, label and digit tiles, arrow cells, enabled and disabled palettes and
 * arrow colours chosen for the pause screen's reserve UI. Each property is required and init-only,
 * so it must be set when the record is created.
 */
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

internal sealed partial record PauseReserveUiSelection
{
    public required Dictionary<PauseReserveLabel, int> LabelCells { get; init; }
    public required Dictionary<PauseReserveLabel, BackgroundTile[]> LabelTiles { get; init; }
    public required int DigitCell { get; init; }
    public required BackgroundTile[] Digits { get; init; }
    public required int[] ArrowCells { get; init; }
    public required int EnabledPalette { get; init; }
    public required int DisabledPalette { get; init; }
    public required PauseReserveArrowColours ArrowColours { get; init; }
}

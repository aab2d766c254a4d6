using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>
/// The pause screen's reserve-counter digits. The cartridge's digit tiles are data the repository
/// lacks: digit zero takes tile 0, and the digits after it follow (PauseReserveUiTiles.DigitTile).
/// </summary>
internal static partial class PauseReserveUiDefinitions
{
    internal static BackgroundTile DigitZeroTile { get; } = new(0, 0, false);
}

/*
 * Supplies the reserve UI's per-label cell counts and builds digit tiles from the definitions'
 * zero-digit tile.
 */
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

public static partial class PauseReserveUiTiles
{
    /// <summary>
    /// Auto and Mode span 7 cells, ReserveTank and Manual 4; any other label value throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    internal static int LabelCellCount(PauseReserveLabel label) => label switch
    {
        PauseReserveLabel.Auto or PauseReserveLabel.Mode => 7,
        PauseReserveLabel.ReserveTank or PauseReserveLabel.Manual => 4,
        _ => throw new ArgumentOutOfRangeException(nameof(label)),
    };

    /// <summary>
    /// Copies the zero tile and adds the digit to its index, so digit 3 gives zero's Tile + 3 with
    /// the other fields unchanged.
    /// </summary>
    public static BackgroundTile DigitTile(int digit) => PauseReserveUiDefinitions.DigitZeroTile with
    {
        Tile = PauseReserveUiDefinitions.DigitZeroTile.Tile + digit,
    };
}

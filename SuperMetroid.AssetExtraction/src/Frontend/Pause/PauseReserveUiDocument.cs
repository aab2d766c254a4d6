using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>
/// The equipment page's reserve panel (pause-reserve-ui.json): its labels by PauseReserveLabelKeys,
/// the counter's digits (zero to nine, from the hundreds place's cell), and the arrow.
/// </summary>
public sealed partial class PauseReserveUiDocument
{
    public required int Version { get; init; }
    public required Dictionary<string, PauseReserveLabelVisual> Labels { get; init; }
    public required PauseReserveDigitVisual Digits { get; init; }
    public required PauseReserveArrowVisual Arrow { get; init; }
}

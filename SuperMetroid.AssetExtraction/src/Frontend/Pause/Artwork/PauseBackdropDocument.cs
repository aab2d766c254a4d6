namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>
/// The pause map screen's backdrop (pause-backdrops.json): the frame page's top half, the button
/// page's bottom half, and each area's name label, by installed area key.
/// </summary>
public sealed partial class PauseBackdropDocument
{
    public required int Version { get; init; }
    public required PauseBackdropCell[] Frame { get; init; }
    public required PauseBackdropCell[] Buttons { get; init; }
    public required Dictionary<string, PauseBackdropCell[]> AreaLabels { get; init; }
}

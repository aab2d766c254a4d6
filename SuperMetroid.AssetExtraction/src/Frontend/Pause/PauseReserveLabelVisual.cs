using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>One reserve-panel label: where its first word lies and its words, left to right.</summary>
public sealed partial class PauseReserveLabelVisual
{
    public required PauseGridPoint Anchor { get; init; }
    public required PauseBackdropCell[] Cells { get; init; }
}

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>
/// The equipment page's Samus wireframes (pause-wireframes.json): each wireframe's cells, row by
/// row, keyed by PauseWireframeKeys.
/// </summary>
public sealed partial class PauseWireframeDocument
{
    public required int Version { get; init; }
    public required Dictionary<string, PauseBackdropCell[]> Frames { get; init; }
}

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>One installed cell of a pause screen: the atlas and character it shows, its palette, flips and priority.</summary>
public sealed partial record PauseBackdropCell
{
    public required PauseAtlas Atlas { get; init; }

    public required int TileColumn { get; init; }

    public required int TileRow { get; init; }

    public required int Palette { get; init; }

    public required bool FlipX { get; init; }

    public required bool FlipY { get; init; }

    public required bool Priority { get; init; }
}

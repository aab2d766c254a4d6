namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>An ending Mode-7 map as written to JSON: its size and its tile indexes, row by row.</summary>
public sealed partial record EndingFloorMapDocument
{
    public required int Version { get; init; }

    public required int Width { get; init; }

    public required int Height { get; init; }

    public required int[] Tiles { get; init; }
}

namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;

/// <summary>
/// The title's editable Mode 7 floor map, with the whole title sprite frames and the card typing
/// frames drawn from the title's object page.
/// </summary>
public sealed partial record TitleFloorMapDocument
{
    public required int Version { get; init; }

    public required int Width { get; init; }

    public required int Height { get; init; }

    /// <summary>Eight-bit Mode 7 tile indexes, row by row.</summary>
    public required int[] Tiles { get; init; }

    public TitleSpriteFrame[]? Sprites { get; init; }

    public TitleCardFrame[]? Cards { get; init; }
}

namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;

/// <summary>One installed stop of a title gradient: its line, its colour's text and its blend's key.</summary>
public sealed partial record TitleGradientStop
{
    public required int Line { get; init; }

    public required string Colour { get; init; }

    public required string Blend { get; init; }
}

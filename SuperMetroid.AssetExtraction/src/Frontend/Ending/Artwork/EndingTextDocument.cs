namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// The ending text's artwork as installed: each of the ending's text blocks as the cartridge holds
/// it, SNES tilemap words 32 to a row.
/// </summary>
public sealed partial class EndingTextDocument
{
    public required int Version { get; init; }

    /// <summary>The results panel, nine rows of small glyphs.</summary>
    public required ushort[] ResultPanel { get; init; }

    /// <summary>The copyright panel, one line of large glyphs as its top and bottom rows.</summary>
    public required ushort[] CopyrightPanel { get; init; }

    /// <summary>The Japanese subtitle's two rows.</summary>
    public required ushort[] JapaneseSubtitle { get; init; }

    /// <summary>The item percentage's text block.</summary>
    public required ushort[] ItemPercentage { get; init; }

    /// <summary>The final message, one line of large glyphs as its top and bottom rows.</summary>
    public required ushort[] FinalMessage { get; init; }
}

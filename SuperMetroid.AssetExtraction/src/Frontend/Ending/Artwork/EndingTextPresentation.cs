using System.Collections.Immutable;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// The ending's text as installed: the panels the post-credits screens draw, and the typewriter's
/// two messages read from the same blocks.
/// </summary>
public sealed partial class EndingTextPresentation
{
    /// <summary>Both the artwork and the typewriter documents carry this revision; any other is refused.</summary>
    public const int Version = 1;

    private const int RowWords = 32;

    /// <summary>
    /// The typewriter's rows, counted from the top of the text grid: the percentage's heading and
    /// detail rows and the final message's row. The cartridge's placement of the typed texts is
    /// data the repository lacks.
    /// </summary>
    private const int PercentageHeadingRow = 0;
    private const int PercentageDetailRow = 2;
    private const int FinalMessageRow = 0;

    private readonly BackgroundTile[] resultPanel;
    private readonly BackgroundTile[] copyrightPanel;
    private readonly BackgroundTile[] japaneseSubtitle;

    private EndingTextPresentation(BackgroundTile[] resultPanel, BackgroundTile[] copyrightPanel, BackgroundTile[] japaneseSubtitle)
    {
        this.resultPanel = resultPanel;
        this.copyrightPanel = copyrightPanel;
        this.japaneseSubtitle = japaneseSubtitle;
    }

    /// <summary>The results panel's tiles, 32 to a row.</summary>
    public ReadOnlyMemory<BackgroundTile> ResultPanel => resultPanel;

    /// <summary>The copyright panel's tiles, 32 to a row.</summary>
    public ReadOnlyMemory<BackgroundTile> CopyrightPanel => copyrightPanel;

    /// <summary>The Japanese subtitle's tiles, 32 to a row.</summary>
    public ReadOnlyMemory<BackgroundTile> JapaneseSubtitle => japaneseSubtitle;

    /// <summary>Whether a style's letters stand two tiles tall, a top and a bottom half.</summary>
    public static bool IsLarge(EndingTextStyle style) => style switch
    {
        EndingTextStyle.ResultSmall or EndingTextStyle.PercentageSmall => false,
        EndingTextStyle.CopyrightLarge or EndingTextStyle.FinalLarge => true,
        _ => throw new ArgumentOutOfRangeException(nameof(style), style, null),
    };

    /// <summary>Reads the installed artwork document.</summary>
    public static EndingTextPresentation Load(Stream json)
    {
        EndingTextDocument document = Artwork(JsonAssetDocument.Read<EndingTextDocument>(Ensure.NotNull(json), ArtworkJson.Options, "ending text"));
        return new(
            BackgroundTileWords.ToTiles(Rows(document.ResultPanel, nameof(document.ResultPanel))),
            BackgroundTileWords.ToTiles(Rows(document.CopyrightPanel, nameof(document.CopyrightPanel))),
            BackgroundTileWords.ToTiles(Rows(document.JapaneseSubtitle, nameof(document.JapaneseSubtitle))));
    }

    /// <summary>
    /// The typewriter document read from the artwork's text: the percentage's heading and detail
    /// are its first two rows that hold text, the final message the top half of its large line.
    /// </summary>
    internal static byte[] ExtractTypewriter(byte[] artwork)
    {
        EndingTextDocument document = Artwork(JsonAssetDocument.Read<EndingTextDocument>(Ensure.NotNull(artwork), ArtworkJson.Options, "ending text"));
        string[] percentage = [.. Lines(Rows(document.ItemPercentage, nameof(document.ItemPercentage)), EndingTextStyle.PercentageSmall)
            .Where(line => line.Length > 0)];
        string[] final = [.. Lines(Rows(document.FinalMessage, nameof(document.FinalMessage)), EndingTextStyle.FinalLarge)];
        EndingTypewriterDocument typewriter = new()
        {
            Version = Version,
            PercentageHeading = percentage.ElementAtOrDefault(0) ?? string.Empty,
            PercentageDetail = percentage.ElementAtOrDefault(1) ?? string.Empty,
            FinalMessage = final[0],
        };
        return JsonSerializer.SerializeToUtf8Bytes(typewriter, AssetExtractionJson.Info<EndingTypewriterDocument>(ArtworkJson.Options));
    }

    /// <summary>Reads the installed typewriter document as the characters the ending types.</summary>
    public static EndingTypewriterText ReadTypewriter(Stream json)
    {
        EndingTypewriterDocument document = JsonAssetDocument.Read<EndingTypewriterDocument>(Ensure.NotNull(json), ArtworkJson.Options, "ending typewriter text");
        if (document.Version != Version)
        {
            throw new InvalidDataException($"Ending typewriter text version must be {Version}.");
        }

        return new EndingTypewriterText(
            [.. Characters(document.PercentageHeading, PercentageHeadingRow, EndingTextStyle.PercentageSmall),
                .. Characters(document.PercentageDetail, PercentageDetailRow, EndingTextStyle.PercentageSmall)],
            [.. Characters(document.FinalMessage, FinalMessageRow, EndingTextStyle.FinalLarge)]);
    }

    private static EndingTextDocument Artwork(EndingTextDocument document) =>
        document.Version == Version ? document : throw new InvalidDataException($"Ending text version must be {Version}.");

    /// <summary>A block's words, refused unless they fill whole rows.</summary>
    private static ushort[] Rows(ushort[]? words, string block) =>
        words is { Length: > 0 } && words.Length % RowWords == 0
            ? words
            : throw new InvalidDataException($"Ending text {block} must hold whole rows of {RowWords} tiles.");

    /// <summary>
    /// Each row's letters, without the spaces that end it; a large style's rows come as top and
    /// bottom halves, and only the tops are read.
    /// </summary>
    private static IEnumerable<string> Lines(ushort[] words, EndingTextStyle style)
    {
        int step = IsLarge(style) ? 2 : 1;
        for (int row = 0; row < words.Length / RowWords; row += step)
        {
            char[] letters = new char[RowWords];
            for (int column = 0; column < RowWords; column++)
            {
                letters[column] = EndingTextGlyphs.DecodeGlyph(BackgroundTileWords.ToTile(words[row * RowWords + column]), style);
            }
            yield return new string(letters).TrimEnd();
        }
    }

    /// <summary>A line's characters, spaces included, each in its own column of the row.</summary>
    private static IEnumerable<EndingTextCharacter> Characters(string? line, int row, EndingTextStyle style)
    {
        string text = line ?? throw new InvalidDataException("An ending typewriter line is missing.");
        for (int column = 0; column < text.Length; column++)
        {
            yield return new EndingTextCharacter(row, column, style, text[column]);
        }
    }
}

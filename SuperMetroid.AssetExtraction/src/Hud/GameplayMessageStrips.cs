using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// The title strips of a <see cref="GameplayMessagePanelDocument"/> and the tiles of a message built
/// from one: the top border row, the strip's rows with its title written at its column in its
/// palette, and the bottom border row.
/// </summary>
internal sealed class GameplayMessageStrips
{
    internal const int Version = 1;
    private const int Width = GameplayMessageTilemapDefinitions.TilemapWidth;

    private readonly BackgroundTile[] border;
    private readonly Dictionary<GameplayMessageId, GameplayMessagePanel> strips;

    private GameplayMessageStrips(BackgroundTile[] border, Dictionary<GameplayMessageId, GameplayMessagePanel> strips)
    {
        this.border = border;
        this.strips = strips;
    }

    internal static GameplayMessageStrips Load(Stream json, string what)
    {
        var document = JsonAssetDocument.Read<GameplayMessagePanelDocument>(json, ArtworkJson.Options, what);
        if (document.Version != Version)
            throw new InvalidDataException($"The {what} require version {Version}.");
        var strips = new Dictionary<GameplayMessageId, GameplayMessagePanel>();
        foreach (var (key, strip) in document.Panels ?? throw new InvalidDataException($"The {what} hold no strips."))
        {
            if (!GameplayMessageIdKeys.Installed.TryParse(key, out var id))
                throw new InvalidDataException($"The {what} name no message {key}.");
            if (strip?.Template is not { Length: > 0 } template || template.Length % Width != 0
                || strip.Column < 0 || strip.Column + (strip.Title?.Length ?? 0) > Width
                || strip.Title is null || !strip.Title.All(GameplayMessageGlyphs.IsSupportedGlyph))
                throw new InvalidDataException($"The {what} strip {key} is not whole rows with a title that fits.");
            strips.Add(id, strip);
        }

        return new GameplayMessageStrips(Borders(document.Border, what), strips);
    }

    internal bool Contains(GameplayMessageId id) => strips.ContainsKey(id);

    internal BackgroundTile[] Build(GameplayMessageId id)
    {
        var strip = Ensure.Listed(strips, id, nameof(id));
        var rows = (BackgroundTile[])strip.Template.Clone();
        GameplayMessageText.Write(rows, 0, strip.Column, strip.Title, strip.Palette);
        return [.. border.AsSpan(0, Width), .. rows, .. border.AsSpan(Width, Width)];
    }

    /// <summary>The two border rows, checked.</summary>
    internal static BackgroundTile[] Borders(BackgroundTile[]? border, string what) =>
        border is { Length: GameplayMessageTilemapDefinitions.BorderRows * Width }
            ? border
            : throw new InvalidDataException($"The {what} need {GameplayMessageTilemapDefinitions.BorderRows} border rows.");
}

/// <summary>Reads message text out of tiles and writes it back in the message font.</summary>
internal static class GameplayMessageText
{
    private const int Width = GameplayMessageTilemapDefinitions.TilemapWidth;

    /// <summary>
    /// The text a strip's first row shows: its first run of text tiles, joined across single
    /// spaces, with the column and palette of its first tile.
    /// </summary>
    internal static (string Title, int Column, int Palette) FirstRun(IReadOnlyList<BackgroundTile> rows)
    {
        var region = GameplayMessageNotices.TextRegions(rows, 1).FirstOrDefault();
        if (region.Width == 0) return ("", 0, 0);
        return (Read(rows, region.Row, region.Column, region.Width), region.Column, rows[region.Column].ColourVariant);
    }

    /// <summary>The characters <paramref name="width"/> tiles from (row, column) stand for.</summary>
    internal static string Read(IReadOnlyList<BackgroundTile> rows, int row, int column, int width) =>
        string.Concat(Enumerable.Range(column, width).Select(cell =>
            GameplayMessageTitleDefinitions.CharacterOf(rows[row * Width + cell].Tile) ?? ' '));

    /// <summary>Writes <paramref name="text"/> from (row, column) in the message font and palette.</summary>
    internal static void Write(Span<BackgroundTile> rows, int row, int column, string text, int palette)
    {
        for (int index = 0; index < text.Length; index++)
        {
            int tile = GameplayMessageTitleDefinitions.TileOf(text[index])
                ?? throw new InvalidDataException($"The message font has no glyph for '{text[index]}'.");
            rows[row * Width + column + index] = new BackgroundTile(tile, palette, true, PictureFlip.None);
        }
    }
}

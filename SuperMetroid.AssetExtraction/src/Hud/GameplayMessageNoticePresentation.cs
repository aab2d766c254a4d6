/*
 * Loads the notice document the extractor writes, checks every notice against its message's
 * definitions and rebuilds a notice's tilemap on demand. Build returns the top border row, then
 * the content rows with each text region blanked and rewritten, then the bottom border row.
 * ApplySelection then overwrites the selection row of such a result with the chosen answer.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// The station and save notices: each drawn between the border rows with its text regions written
/// in, and the save confirmations' Yes/No selection written over their selection row.
/// </summary>
public sealed partial class GameplayMessageNoticePresentation
{
    /// <summary>
    /// The extractor stamps this same constant, so only documents of this revision load.
    /// </summary>
    internal const int Version = 1;
    private const int Width = GameplayMessageTilemapDefinitions.TilemapWidth;

    /// <summary>
    /// Holds the top border row in its first Width tiles and the bottom border row in the next
    /// Width tiles.
    /// </summary>
    private readonly BackgroundTile[] border;
    private readonly Dictionary<GameplayMessageId, GameplayMessageNotice> notices;

    private GameplayMessageNoticePresentation(BackgroundTile[] border, Dictionary<GameplayMessageId, GameplayMessageNotice> notices)
    {
        this.border = border;
        this.notices = notices;
    }

    public static GameplayMessageNoticePresentation Load(Stream json)
    {
        const string what = "gameplay-message notices";
        var document = JsonAssetDocument.Read<GameplayMessageNoticeDocument>(json, ArtworkJson.Options, what);
        if (document.Version != Version)
            throw new InvalidDataException($"The {what} require version {Version}.");
        var notices = new Dictionary<GameplayMessageId, GameplayMessageNotice>();
        foreach (var (key, notice) in document.Notices ?? throw new InvalidDataException($"The {what} hold no notices."))
        {
            if (!GameplayMessageIdKeys.Installed.TryParse(key, out var id))
                throw new InvalidDataException($"The {what} name no message {key}.");
            // A notice loads only if all of these hold: its row count matches the message's
            // definition; its template holds exactly RowCount × Width tiles; each region starts
            // inside the rows and columns, is wide enough for its text, ends by column Width and
            // uses supported glyphs. Also, a save confirmation must carry Yes and No rows of Width
            // tiles each, and no other notice may carry both.
            if (notice is null || notice.RowCount != GameplayMessageNotices.ContentRows(id)
                || notice.Template is null || notice.Template.Length != notice.RowCount * Width
                || notice.Text is null || notice.Text.Any(region => region is null || region.Text is null
                    || region.Row < 0 || region.Row >= notice.RowCount || region.Column < 0 || region.Width < region.Text.Length
                    || region.Column + region.Width > Width || !region.Text.All(GameplayMessageGlyphs.IsSupportedGlyph))
                || GameplayMessageNotices.IsSaveConfirmation(id) != (notice.YesSelection is { Length: Width } && notice.NoSelection is { Length: Width }))
                throw new InvalidDataException($"The {what} notice {key} does not fit its rows.");
            notices.Add(id, notice);
        }

        return new GameplayMessageNoticePresentation(GameplayMessageStrips.Borders(document.Border, what), notices);
    }

    public bool Contains(GameplayMessageId id) => notices.ContainsKey(id);

    public BackgroundTile[] Build(GameplayMessageId id)
    {
        var notice = Ensure.Listed(notices, id, nameof(id));
        // Cloned so that writing text leaves the loaded template unchanged for later builds.
        var rows = (BackgroundTile[])notice.Template.Clone();
        foreach (var region in notice.Text)
        {
            // Centred text starts half the spare width in, rounded down: a width of 10 with 5
            // characters starts 2 columns in.
            int column = region.Alignment == GameplayMessageTextAlignment.Center
                ? region.Column + (region.Width - region.Text.Length) / 2
                : region.Column;
            // The whole region is cleared with spaces first, so no template tile is left standing
            // beside shorter text.
            GameplayMessageText.Write(rows, region.Row, region.Column, new string(' ', region.Width), region.Palette);
            GameplayMessageText.Write(rows, region.Row, column, region.Text, region.Palette);
        }

        return [.. border.AsSpan(0, Width), .. rows, .. border.AsSpan(Width, Width)];
    }

    /// <summary>Writes the chosen answer's selection over the selection row of a built notice.</summary>
    public void ApplySelection(GameplayMessageId id, Span<BackgroundTile> tiles, SaveChoice choice)
    {
        var notice = Ensure.Listed(notices, id, nameof(id));
        var selection = (choice == SaveChoice.Yes ? notice.YesSelection : notice.NoSelection)
            ?? throw new InvalidOperationException($"Gameplay message {id} asks no question.");
        // Slice throws if tiles is too short to hold the selection row.
        selection.CopyTo(tiles.Slice(GameplayMessageTilemapDefinitions.SaveSelectionRow * Width, Width));
    }
}

/*
 * Reads each station and save notice out of the cartridge through the address space, then packs
 * them all with the shared border into one versioned JSON document returned as UTF-8 bytes. For
 * every message that has content-row definitions it takes the content tilemap and reads the text
 * of each stock region straight from those tiles. For save confirmations only, it also copies the
 * Yes and No selection rows. GameplayMessageNoticePresentation.Load later checks this same shape.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// Extracts the station and save notices: each notice's content rows with its text regions read out
/// of them, and the save confirmations' Yes and No selection rows.
/// </summary>
public static partial class GameplayMessageNoticeExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        var notices = new Dictionary<string, GameplayMessageNotice>(StringComparer.Ordinal);
        // Only messages listed in the content-row definitions become notices; the other messages
        // are skipped.
        foreach (var id in GameplayMessageTilemaps.Messages.Where(GameplayMessageNoticeDefinitions.ContentRows.ContainsKey))
        {
            int rows = GameplayMessageNotices.ContentRows(id);
            var template = GameplayMessageTilemaps.Content(bus, id, rows);
            bool asks = GameplayMessageNotices.IsSaveConfirmation(id);
            // Each region's palette is the colour variant of its first tile, so row 1, column 3
            // reads template index TilemapWidth + 3. Selection doubles its word offset into a byte
            // offset. Add throws if two messages map to the same key name.
            notices.Add(Core.Rooms.GameplayMessageIdKeys.Installed.Of(id), new GameplayMessageNotice
            {
                RowCount = rows,
                Template = template,
                Text = [.. GameplayMessageNotices.StockTextRegions(id, template).Select(region => new GameplayMessageTextRegion
                {
                    Row = region.Row,
                    Column = region.Column,
                    Width = region.Width,
                    Alignment = region.Alignment,
                    Text = GameplayMessageText.Read(template, region.Row, region.Column, region.Width),
                    Palette = template[region.Row * GameplayMessageTilemapDefinitions.TilemapWidth + region.Column].ColourVariant,
                })],
                YesSelection = asks ? Selection(bus, HudSourceDefinitions.Messages.SaveSelectionYesSourceWord) : null,
                NoSelection = asks ? Selection(bus, HudSourceDefinitions.Messages.SaveSelectionNoSourceWord) : null,
            });
        }

        var document = new GameplayMessageNoticeDocument
        {
            Version = GameplayMessageNoticePresentation.Version,
            Border = GameplayMessageTilemaps.Border(bus),
            Notices = notices,
        };
        return JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<GameplayMessageNoticeDocument>(ArtworkJson.Options));
    }

    /// <summary>The selection row that starts <paramref name="word"/> words into the selection tilemap.</summary>
    private static Artwork.BackgroundTile[] Selection(ISnesAddressSpace bus, int word) =>
        GameplayMessageTilemaps.Row(bus, HudSourceDefinitions.Messages.SaveSelectionTilemap + word * 2);
}

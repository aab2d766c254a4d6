/*
 * Finds the text regions in a notice's native tilemap by scanning each 32-tile row for runs of
 * text tiles. A single blank between two text tiles joins them into one region, so multi-word
 * phrases come out as one region. StockTextRegions checks the template against the notice's listed
 * content rows before TextRegions scans it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.AssetExtraction.Hud;

[StateGraph]
public static partial class GameplayMessageNotices
{
    public static bool IsSaveConfirmation(GameplayMessageId messageId)
    {
        return GameplayMessageBoxDefinitions.Message(messageId).Confirmation != GameplayMessageConfirmation.None;
    }

    public static int ContentRows(GameplayMessageId messageId)
    {
        return Ensure.Listed(GameplayMessageNoticeDefinitions.ContentRows, messageId, nameof(messageId));
    }

    public static IEnumerable<GameplayMessageTextRegionDefinition> StockTextRegions(
        GameplayMessageId messageId,
        IReadOnlyList<BackgroundTile> template)
    {
        var rows = ContentRows(messageId);
        Ensure.NotNull(template, nameof(template));
        // Each row is 32 tiles, so a notice with 3 content rows needs exactly 96 template tiles.
        if (template.Count != rows * 32)
        {
            throw new InvalidDataException("Notice region derivation requires its complete native tilemap rows.");
        }

        return TextRegions(template, rows);
    }

    internal static IEnumerable<GameplayMessageTextRegionDefinition> TextRegions(
        IReadOnlyList<BackgroundTile> template,
        int rows)
    {
        const int width = 32;
        for (int row = 0; row < rows; row++)
        {
            for (int column = 0; column < width; column++)
            {
                if (!IsTextTile(template[(row * width) + column]))
                {
                    continue;
                }

                // Post-increment records the first text column as the start and begins the scan at
                // the next column.
                int start = column++;
                while (column < width)
                {
                    BackgroundTile cell = template[(row * width) + column];
                    if (IsTextTile(cell))
                    {
                        column++;
                        continue;
                    }

                    // A blank continues the region only when the next cell is text; for cells A B
                    // blank C blank blank D, the scan starts at A, crosses the first blank to C,
                    // and stops at the second blank, giving a region of length 4.
                    if (cell.Tile != GameplayMessageTitleDefinitions.PunctuationTiles[' '] ||
                        column + 1 >= width || !IsTextTile(template[(row * width) + column + 1]))
                    {
                        break;
                    }

                    column += 2;
                }

                // The length runs up to the cell that ended the scan; the outer loop then steps
                // past that cell, which is never a text tile.
                yield return new GameplayMessageTextRegionDefinition(row, start, column - start, GameplayMessageTextAlignment.Left);
            }
        }
    }

    internal static bool IsTextTile(BackgroundTile cell)
    {
        // The blank is excluded so that spaces join words only through the single-blank rule in
        // TextRegions, never as text tiles themselves.
        return GameplayMessageGlyphs.IsLetterTile(cell.Tile) ||
            GameplayMessageTitleDefinitions.PunctuationTiles.Any(glyph => glyph.Key != ' ' && glyph.Value == cell.Tile);
    }
}

/*
 * Packs the tile pictures of a frontend screen onto one sheet and records a named frame for each.
 * Pictures with identical content are painted once. Each named slot then gets a copy of the shared
 * frame carrying its own offset. ComposeHoldingBlanks first filters out pictures with no non-zero
 * ink, and Compose hands the painted canvas, palette and frames to the canvas's sheet builder.
 */
using System.Text;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;
using ImagePixels = SuperMetroid.Core.Spatial.ImagePixels;

namespace SuperMetroid.AssetExtraction.Frontend;

internal static partial class ScreenPictureSheetComposer
{
    private const int TilePixels = EightByEightTile.WidthInPixels;
    // Widest and tallest a packed sheet may be, in character cells.
    private const int PackedTiles = 1024;

    /// <summary>
    /// Paints the subjects and turns the canvas into a sheet. The frames keep the subjects' order.
    /// </summary>
    internal static ComposedSpriteSheet Compose(
        IReadOnlyList<ScreenPictureSubject> subjects, ScreenCharacters characters, ReadOnlySpan<RgbColor> palette)
    {
        PaintedScreen painted = Paint(subjects, characters, palette);
        return painted.Canvas.ToSheet(painted.Colours, painted.Frames, characters.Colours);
    }

    // Compose only the pictures that show any ink, and list the names of the others in the manifest's
    // Blank array.
    internal static ComposedSpriteSheet ComposeHoldingBlanks(
        IReadOnlyList<ScreenPictureSubject> subjects, ScreenCharacters characters,
        ReadOnlySpan<RgbColor> palette)
    {
        Ensure.NotNull(subjects);
        Ensure.NotNull(characters);
        List<ScreenPictureSubject> shown = new(subjects.Count);
        List<string> blank = [];
        foreach (ScreenPictureSubject subject in subjects)
        {
            if (ShowsAnything(subject, characters)) shown.Add(subject);
            else blank.Add(subject.Name);
        }
        ComposedSpriteSheet sheet = Compose(shown, characters, palette);
        // The manifest's Blank array is replaced only when at least one picture was blank, so
        // otherwise the sheet is returned unchanged.
        return blank.Count != 0 ? sheet with { Manifest = sheet.Manifest with { Blank = blank.ToArray() } } : sheet;
    }

    /// <summary>
    /// A subject with no tiles, or only empty or unresolved tiles, or only characters whose bytes
    /// are all zero, counts as blank.
    /// </summary>
    private static bool ShowsAnything(ScreenPictureSubject subject, ScreenCharacters characters)
    {
        foreach (BackgroundTile? reference in subject.Tiles)
        {
            if (reference is { } tile && characters.TryCharacter(tile.Tile, out ReadOnlySpan<byte> ink)
                && ink.IndexOfAnyExcept((byte)0) >= 0) return true;
        }
        return false;
    }

    /// <summary>
    /// Runs in three passes: group subjects by content, shelf-pack the distinct pictures, then
    /// paint them and give every original slot a frame.
    /// </summary>
    internal static PaintedScreen Paint(
        IReadOnlyList<ScreenPictureSubject> subjects, ScreenCharacters characters,
        ReadOnlySpan<RgbColor> palette)
    {
        Ensure.NotNull(subjects);
        Ensure.NotNull(characters);
        // The same picture may be named by several slots, but pictures with equal content are painted
        // and packed only once.
        Dictionary<string, int> distinct = new(StringComparer.Ordinal);
        // Maps each subject index to the index of its painted representative in unique.
        int[] representativeOf = new int[subjects.Count];
        List<ScreenPictureSubject> unique = [];
        for (int i = 0; i < subjects.Count; ++i)
        {
            string content = Content(subjects[i], characters);
            if (!distinct.TryGetValue(content, out int representative))
            {
                representative = unique.Count;
                distinct.Add(content, representative);
                unique.Add(subjects[i]);
            }
            representativeOf[i] = representative;
        }
        Position16<CharacterCells>[] cells = new Position16<CharacterCells>[unique.Count];
        // width starts at 1 so an empty subject list still yields a one-cell sheet.
        int column = 0, top = 0, rowTall = 0, width = 1;
        for (int i = 0; i < unique.Count; ++i)
        {
            Extent16<CharacterCells> size = unique[i].Size;
            // Shelf packing. With sizes 600x2 then 500x3, the first lands at (0,0). Since 600+500
            // exceeds 1024, the second wraps to (0,2), leaving width 600 and 5 rows. A picture
            // wider than the limit is still placed at column 0.
            if (column + size.X > PackedTiles) { top += rowTall; column = 0; rowTall = 0; }
            cells[i] = new Position16<CharacterCells>((ushort)column, (ushort)top);
            column += size.X;
            width = Math.Max(width, column);
            rowTall = Math.Max(rowTall, size.Y);
        }
        int characterRows = Math.Max(1, top + rowTall);
        // Only the height is checked against the limit here. Too large a pixel size fails the
        // checked ushort conversion below.
        if (characterRows > PackedTiles)
            throw new InvalidDataException(
                $"A frontend screen's {subjects.Count} pictures need more than one "
                + $"{PackedTiles * EightByEightTile.WidthInPixels}-pixel sheet.");
        RoomTileCanvas canvas = new(
            checked(new Extent16<ImagePixels>((ushort)(width * TilePixels), (ushort)(characterRows * TilePixels))));
        // The span range throws if the palette has fewer than 128 entries.
        RgbColor[] colours = palette[..128].ToArray();
        Dictionary<string, SpriteSheetFrameDocument> frames = new(StringComparer.Ordinal);
        SpriteSheetFrameDocument[] painted = new SpriteSheetFrameDocument[unique.Count];
        for (int index = 0; index < unique.Count; ++index)
        {
            ScreenPictureSubject subject = unique[index];
            Position16<CharacterCells> at = cells[index];
            // Tiles are stored row-major. With Size.X 4, tile 6 is column 2, row 1 of the picture,
            // so it paints at cell (at.X+2, at.Y+1).
            for (int y = 0; y < subject.Tiles.Length; ++y)
            {
                // Missing tiles and tiles whose character is not found leave their cell unpainted.
                if (subject.Tiles[y] is not { } cell || !characters.TryCharacter(cell.Tile, out ReadOnlySpan<byte> stored))
                    continue;
                int x = (at.X + y % subject.Size.X) * TilePixels;
                int pixelY = (at.Y + y / subject.Size.X) * TilePixels;
                // Any depth other than sixteen colours is painted with the two-bit-per-pixel
                // painter.
                switch (characters.Depth)
                {
                    case TileInkDepth.SixteenColours:
                        canvas.PaintTile(x, pixelY, cell, stored, colours);
                        break;
                    default:
                        canvas.PaintTwoBppTile(x, pixelY, cell, stored, colours);
                        break;
                }
            }
            painted[index] = WrittenPictureSheetComposer.Frame(
                canvas, checked(new Position16<ImagePixels>((ushort)(at.X * TilePixels), (ushort)(at.Y * TilePixels))),
                new Extent16<ImagePixels>(checked((ushort)(subject.Size.X * TilePixels)), checked((ushort)(subject.Size.Y * TilePixels))),
                characters.Colours);
        }
        // Walks the original subjects, not the unique ones, so every duplicate slot still gets its
        // own named frame.
        for (int i = 0; i < subjects.Count; ++i)
        {
            ScreenPictureSubject subject = subjects[i];
            // Offset (2,1) gives origin (-16,-8).
            SpriteSheetFrameDocument frame = painted[representativeOf[i]] with
            {
                // A shared painting still carries each slot's own offset.
                Origin = new(checked((short)(-subject.Offset.X * TilePixels)), checked((short)(-subject.Offset.Y * TilePixels)))
            };
            // Names are compared ordinally. A repeated name throws rather than overwriting the
            // earlier frame.
            if (!frames.TryAdd(subject.Name, frame))
                throw new InvalidDataException($"A frontend screen pictures {subject.Name} twice.");
        }
        return new(canvas, colours, frames);
    }

    /// <summary>
    /// Builds the dedup key from the size and, for each resolved tile, its colour variant, flip
    /// flags and Base64 ink. Unresolved tiles add only the separator, which keeps tile positions
    /// aligned. The offset and name are left out, so slots that differ only in those share one
    /// painting.
    /// </summary>
    private static string Content(ScreenPictureSubject subject, ScreenCharacters characters)
    {
        StringBuilder builder = new();
        builder.Append(subject.Size.X).Append('x').Append(subject.Size.Y);
        foreach (BackgroundTile? reference in subject.Tiles)
        {
            builder.Append('|');
            if (reference is { } tile && characters.TryCharacter(tile.Tile, out ReadOnlySpan<byte> stored))
                builder.Append(tile.ColourVariant).Append(tile.FlipHorizontally ? 'h' : '-')
                    .Append(tile.FlipVertically ? 'v' : '-')
                    .Append(Convert.ToBase64String(stored));
        }
        return builder.ToString();
    }

    /// <summary>
    /// Colours holds the first 128 palette entries used for painting. Frames is keyed by subject
    /// name.
    /// </summary>
    internal sealed record PaintedScreen(RoomTileCanvas Canvas, RgbColor[] Colours,
        Dictionary<string, SpriteSheetFrameDocument> Frames);
}

using System.Text;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// A floor layer drawn as a sheet of pictures.
///
/// Normally the whole floor is one picture: 128 by 128 cells, every cell naming one
/// of the tileset's tiles of eight by eight pixels. A picture says where it stands,
/// how wide it is and which of its cells never gets a tile.
/// </summary>
internal static partial class FloorSheetComposer
{
    internal const int Side = 128;
    internal const int SidePixels = Side * 8;
    internal const int CellCount = Side * Side;
    internal const int Tiles = 256;
    internal const int TilePixels = 8;
    internal const int TileBytes = TilePixels * TilePixels;
    /// <summary>
    /// 256 tiles of 64 bytes each make 16384 bytes.
    /// </summary>
    internal const int TileSetBytes = Tiles * TileBytes;

    private const int ColourGroupSize = 16;

    /// <summary>
    /// The floor as one picture: every cell, every tile, the whole sheet.
    /// </summary>
    internal static FloorPicture Whole(string name, ReadOnlySpan<byte> map, ReadOnlySpan<byte> tilePixels) =>
        map.Length == CellCount
            ? new FloorPicture(name, map.ToArray(), Side, 0, 0, tilePixels.ToArray())
            : throw new InvalidDataException($"Floor {name}'s map holds {map.Length} cells, not {CellCount}.");

    /// <summary>Whether this floor's map ever names a cell of the tileset that has something in it.</summary>
    internal static bool ShowsAnything(string name, ReadOnlySpan<byte> map, ReadOnlySpan<byte> tilePixels)
    {
        if (map.Length != CellCount)
        {
            throw new InvalidDataException($"Floor {name}'s map holds {map.Length} cells, not {CellCount}.");
        }

        var painted = new bool[Tiles];
        for (var tile = 0; tile < Tiles; tile++)
        {
            for (var pixel = 0; pixel < TileBytes; pixel++)
            {
                var source = tile * TileBytes + pixel;
                // Pixels past the end of a short tileset read as 0, so a tile with no data counts
                // as empty.
                if (source < tilePixels.Length && tilePixels[source] != 0)
                {
                    painted[tile] = true;
                    break;
                }
            }
        }

        // Map bytes run 0 to 255, so every one indexes painted.
        foreach (var tile in map)
        {
            if (painted[tile])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>One sheet of the given pictures, in the given order, on the given palette's colours.</summary>
    internal static ComposedSpriteSheet Compose(IReadOnlyList<FloorPicture> pictures, ReadOnlySpan<RgbColor> palette)
    {
        var painted = Paint(pictures, palette);
        return painted.Canvas.ToSheet(painted.Colours, painted.Frames, SpriteImageColours.FullPalette);
    }

    /// <summary>
    /// The same floor packed as a room sheet, so the renderer that reads the room's sheets
    /// is the one that draws the floor (<see cref="RoomTileCanvas.ToRoomSheet"/>).
    /// </summary>
    internal static ComposedSpriteSheet ComposeRoom(IReadOnlyList<FloorPicture> pictures, ReadOnlySpan<RgbColor> palette)
    {
        var painted = Paint(pictures, palette);
        return painted.Canvas.ToRoomSheet(painted.Colours, painted.Frames, SpriteImageColours.FullPalette);
    }

    private static PaintedFloors Paint(IReadOnlyList<FloorPicture> pictures, ReadOnlySpan<RgbColor> palette)
    {
        Ensure.NotNull(pictures);
        if (pictures.Count == 0)
        {
            throw new InvalidDataException($"A floor sheet holds at least one picture.");
        }

        // The sheet is at least a whole floor wide, and wider only if a picture is.
        var width = Math.Max(SidePixels, pictures.Max(static picture => picture.Columns * TilePixels));
        var corners = new List<Position16<ImagePixels>>(pictures.Count);
        // With a single picture there is nothing to share, so no key is built.
        var deduplicate = pictures.Count > 1;

        // Two pictures that show the same thing are the same picture: the second names the
        // first's frame rather than being painted again.
        var seen = new Dictionary<string, int>(StringComparer.Ordinal);
        var painterOf = new int[pictures.Count];

        // Where they stand, side by side: a row's height is its tallest picture's.
        var alongX = 0;
        var alongY = 0;
        var rowHeight = 0;
        for (var at = 0; at < pictures.Count; at++)
        {
            var picture = pictures[at];
            if (picture.Columns <= 0
                || picture.Cells.Length == 0
                || picture.Cells.Length % picture.Columns != 0)
            {
                throw new InvalidDataException($"Floor picture {picture.Name} is not whole rows of cells.");
            }

            // This must come after the check above: Rows divides by Columns, which is only known
            // to be positive from here on.
            if (picture.Column < 0 || picture.Row < 0
                || picture.Column + picture.Columns > Side
                || picture.Row + picture.Rows > Side)
            {
                throw new InvalidDataException($"Floor picture {picture.Name} leaves the floor.");
            }

            if (deduplicate)
            {
                // The key is the picture's width, its cleared cells and the pixels of every
                // cell's tile, so pictures of the same shape that show different tiles keep
                // frames of their own.
                var shown = Shown(picture);
                // Row and Column are not part of the key, so the same content at two places on the
                // floor shares one painted corner. Each frame still keeps its own Origin and name.
                if (seen.TryGetValue(shown, out var first))
                {
                    painterOf[at] = first;
                    // A repeat takes the first picture's corner and leaves alongX and rowHeight
                    // alone, so it takes no room on the sheet.
                    corners.Add(corners[first]);
                    continue;
                }

                seen.Add(shown, at);
            }

            painterOf[at] = at;

            var pictureWidth = picture.Columns * TilePixels;
            // Wrap to a new row when the picture would cross the sheet's edge. The width is at
            // least every picture's width, so a picture always fits a fresh row. With a width of
            // 1024, pictures of 64 columns (512 pixels) go two to a row.
            if (alongX + pictureWidth > width)
            {
                alongX = 0;
                alongY += rowHeight;
                rowHeight = 0;
            }

            // The checked casts throw OverflowException once a corner passes 65535 pixels.
            corners.Add(checked(new Position16<ImagePixels>((ushort)alongX, (ushort)alongY)));
            alongX += pictureWidth;
            rowHeight = Math.Max(rowHeight, picture.Rows * TilePixels);
        }

        var canvas = new RoomTileCanvas(checked(new Extent16<ImagePixels>((ushort)width, (ushort)(alongY + rowHeight))));
        // Slicing throws if the palette holds fewer colours than the full palette needs.
        var colours = palette[..ImageColourGroup.ColourCountOf(SpriteImageColours.FullPalette)].ToArray();
        var frames = new Dictionary<string, SpriteSheetFrameDocument>(StringComparer.Ordinal);
        for (var at = 0; at < pictures.Count; at++)
        {
            var picture = pictures[at];
            var corner = corners[at];
            var coloured = ImageColourGroupPainting.None;
            // This cache is per picture, because each picture may draw from a different tileset.
            var known = new ImageColourGroups?[Tiles];
            for (var cell = 0; cell < picture.Cells.Length; cell++)
            {
                // Cell 70 of a 64-column picture is column 6, row 1, so it starts 48 pixels right
                // of and 8 pixels below the corner.
                var left = corner.X + cell % picture.Columns * TilePixels;
                var top = corner.Y + cell / picture.Columns * TilePixels;
                // A cleared cell's tile is never read.
                if (picture.Cleared.Contains(cell))
                {
                    // A cleared cell is not painted and adds nothing to the frame's colour groups.
                    continue;
                }

                var tile = picture.Cells[cell];
                // Only the first picture with a given key paints. Its repeats still gather colour
                // groups from the same pixels, so their frames carry the same groups.
                if (painterOf[at] == at)
                {
                    PaintTile(canvas, left, top, tile, picture.TilePixels, colours);
                }

                coloured = ImageColourGroupPainting.Union(coloured, known[tile] ??= TileGroups(tile, picture.TilePixels));
            }

            var frame = new SpriteSheetFrameDocument
            {
                Corner = corner,
                Size = checked(new Extent16<ImagePixels>((ushort)(picture.Columns * TilePixels), (ushort)(picture.Rows * TilePixels))),
                Origin = Offset16<ImagePixels>.Of(-picture.Column * TilePixels, -picture.Row * TilePixels),
                ColourGroups = coloured
            };
            // Pictures that share content still need names of their own, because frames are keyed
            // by name.
            if (!frames.TryAdd(picture.Name, frame))
            {
                throw new InvalidDataException($"Two floor pictures are named {picture.Name}.");
            }
        }

        return new PaintedFloors(canvas, colours, frames);
    }

    /// <summary>
    /// The pictures must not partly overlap: one that leaves a strip outside another's
    /// rectangle has nothing to say about the floor behind it, so whichever is painted last
    /// would decide that strip — the order the pictures are kept in, which is not anything the
    /// floor says. They either do not touch or lie exactly one over the other.
    /// </summary>
    internal static void RequireSeparateParts(IReadOnlyList<FloorPicture> pictures)
    {
        Ensure.NotNull(pictures);
        // Every pair is checked both ways, and a picture against itself always counts as exact.
        foreach (var left in pictures)
        {
            foreach (var right in pictures)
            {
                var exact = left.Column == right.Column
                    && left.Row == right.Row
                    && left.Columns == right.Columns
                    && left.Rows == right.Rows;
                var apart = left.Column + left.Columns <= right.Column
                    || right.Column + right.Columns <= left.Column
                    || left.Row + left.Rows <= right.Row
                    || right.Row + right.Rows <= left.Row;
                if (!exact && !apart)
                {
                    throw new InvalidDataException(
                        $"Floor pictures {left.Name} and {right.Name} partly overlap.");
                }
            }
        }
    }

    private static void PaintTile(
        RoomTileCanvas canvas,
        int left,
        int top,
        int tile,
        ReadOnlySpan<byte> tilePixels,
        RgbColor[] colours)
    {
        for (var at = 0; at < TileBytes; at++)
        {
            var source = tile * TileBytes + at;
            var index = source < tilePixels.Length ? tilePixels[source] : 0;
            canvas.PaintIndex(
                checked(new Position16<ImagePixels>((ushort)(left + at % TilePixels), (ushort)(top + at / TilePixels))),
                index,
                colours);
        }
    }

    private static string Shown(FloorPicture picture)
    {
        var key = new StringBuilder()
            .Append(picture.Columns)
            .Append(':')
            .AppendJoin(',', picture.Cleared.Order())
            .Append(':');
        foreach (var cell in picture.Cells)
        {
            for (var at = 0; at < TileBytes; at++)
            {
                var source = cell * TileBytes + at;
                // Each pixel byte goes into the key as one char. Pixels past the end of the
                // tileset count as 0, as they do when painting.
                key.Append((char)(source < picture.TilePixels.Length ? picture.TilePixels[source] : 0));
            }
        }

        return key.ToString();
    }

    private static ImageColourGroups TileGroups(int tile, ReadOnlySpan<byte> tilePixels)
    {
        var groups = ImageColourGroupPainting.None;
        for (var at = 0; at < TileBytes; at++)
        {
            var index = tile * TileBytes + at;
            var ink = index < tilePixels.Length ? tilePixels[index] : 0;
            // Only inks below 128 that are not a multiple of 16 add a colour group. Ink 0, 16, 32
            // and so on, and every ink of 128 or more, add none; ink 37 adds the group OfInk gives
            // for 37.
            if (ink % ColourGroupSize != 0 && ink < Side)
            {
                groups = ImageColourGroupPainting.With(groups, ImageColourGroupPainting.OfInk(ink));
            }
        }

        return groups;
    }

    /// <summary>
    /// A part of a floor: its cells in rows of <see cref="Columns"/>, where its first cell
    /// stands on the floor, the tileset it draws from and the cells that get no tile.
    /// </summary>
    internal sealed record FloorPicture(string Name, byte[] Cells, int Columns, int Column, int Row, byte[] TilePixels)
    {
        internal int Rows => Cells.Length / Columns;

        /// <summary>
        /// Cleared holds indexes into Cells, not positions on the floor.
        /// </summary>
        internal IReadOnlySet<int> Cleared { get; init; } = new HashSet<int>();
    }

    private sealed record PaintedFloors(RoomTileCanvas Canvas, RgbColor[] Colours, Dictionary<string, SpriteSheetFrameDocument> Frames);
}

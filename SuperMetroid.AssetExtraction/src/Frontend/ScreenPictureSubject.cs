using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend;

/// <summary>One named tile-artwork subject. It holds its placement in character cells, its size and its tiles.
/// A tile is null where the cell holds nothing.</summary>
internal sealed partial record ScreenPictureSubject(string Name,
                                                    Offset16<CharacterCells> Offset,
                                                    Extent16<CharacterCells> Size,
                                                    BackgroundTile?[] Tiles)
{
    /// <summary>One named whole page. Cells listed as omitted stay null.</summary>
    internal static ScreenPictureSubject Page(string name, ReadOnlySpan<BackgroundTile> page, int width,
                                              IEnumerable<int>? omitted = null)
    {
        Ensure.BetweenInclusive(1, int.MaxValue, width, nameof(width));
        // Rejects an empty page and one whose last row is partial; a 96-cell page at width 32
        // gives 3 rows.
        if (page.IsEmpty || page.Length % width != 0)
        {
            throw new ArgumentException($"A {page.Length}-cell page is not whole {width}-cell rows.", nameof(page));
        }
        var tiles = new BackgroundTile?[page.Length];
        for (var cell = 0; cell < page.Length; cell++)
        {
            tiles[cell] = page[cell];
        }

        // Each omitted index must lie inside the page or the indexing throws; naming one twice is
        // harmless.
        foreach (var onContinuation in omitted ?? Array.Empty<int>())
        {
            tiles[onContinuation] = null;
        }

        // A whole page always sits at the origin. The checked casts throw once the width or row
        // count passes 65535.
        return new ScreenPictureSubject(name, default,
                                        new Extent16<CharacterCells>(checked((ushort)width), checked((ushort)(page.Length / width))), tiles);
    }

    /// <summary>The bounding rectangle of the named cells. Cells inside the rectangle that are not named
    /// stay null.</summary>
    internal static ScreenPictureSubject Cells(string name, ReadOnlySpan<BackgroundTile> page, int width,
                                               IReadOnlyCollection<int> cells)
    {
        Ensure.BetweenInclusive(1, int.MaxValue, width, nameof(width));
        Ensure.NotNull(cells, nameof(cells));
        if (cells.Count == 0)
        {
            throw new ArgumentException($"Picture {name} names no cells.", nameof(cells));
        }

        foreach (var cell in cells)
        {
            // The unsigned compare rejects negative and too-large indices in one test.
            if ((uint)cell >= (uint)page.Length)
            {
                throw new ArgumentException($"Picture {name} names cell {cell}, outside the {page.Length}-cell page.", nameof(cells));
            }
        }

        // Width 32 and cells 33, 35, 66 give columns 1 to 3 and rows 1 to 2: a 3 by 2 picture
        // offset by (1, 1).
        var left = cells.Min(cell => cell % width);
        var right = cells.Max(cell => cell % width);
        var top = cells.Min(cell => cell / width);
        var bottom = cells.Max(cell => cell / width);
        var columns = right - left + 1;
        var tiles = new BackgroundTile?[columns * (bottom - top + 1)];
        foreach (var cell in cells)
        {
            // Row-major position inside the rectangle; a cell named twice writes the same tile
            // again.
            tiles[(cell / width - top) * columns + cell % width - left] = page[cell];
        }

        return new ScreenPictureSubject(name, new Offset16<CharacterCells>(checked((short)left), checked((short)top)),
                                        new Extent16<CharacterCells>(checked((ushort)columns), checked((ushort)(bottom - top + 1))), tiles);
    }

    /// <summary>One named block of tiles at a given offset and size. The tile count must equal the
    /// width times the height.</summary>
    internal static ScreenPictureSubject Block(string name, Offset16<CharacterCells> offset,
                                               Extent16<CharacterCells> size, ReadOnlySpan<BackgroundTile> tiles)
    {
        Ensure.LengthEqual(tiles, size.X * size.Y, nameof(tiles));
        var holder = new BackgroundTile?[tiles.Length];
        for (var cell = 0; cell < tiles.Length; cell++)
        {
            holder[cell] = tiles[cell];
        }

        return new ScreenPictureSubject(name, offset, size, holder);
    }
}

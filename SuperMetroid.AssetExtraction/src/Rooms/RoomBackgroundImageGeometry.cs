using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The representative room-background image geometry for the ROM's room headers.</summary>
internal static partial class RoomBackgroundImageGeometry
{
    /// <summary>The number of 32x32-tile screen pages in a room background.</summary>
    internal const int Pages = 2;
    /// <summary>The number of tiles on one side of a background page.</summary>
    internal const int PageTiles = 0x20;
    /// <summary>The number of background words in a background page.</summary>
    internal const int PageWords = PageTiles * PageTiles;
    /// <summary>The number of background words in both stacked pages.</summary>
    internal const int Words = Pages * PageWords;
    /// <summary>The number of tiles in a room-background cell.</summary>
    internal const int CellTiles = CellSideTiles * CellSideTiles;
    /// <summary>The number of pixels on one side of a tile.</summary>
    private const int TilePixels = 8;
    /// <summary>The number of tiles on one side of a room-background cell.</summary>
    private const int CellSideTiles = 2;

    /// <summary>The pixel dimensions of a room background of <paramref name="words"/> words, <paramref name="widthTiles"/> tiles wide.</summary>
    internal static Extent16<ImagePixels> ImageSize(int words, int widthTiles = PageTiles)
    {
        // Width must be even, so it holds whole 2-tile cells, and lie between 2 and 64 tiles.
        if (widthTiles <= 0 || widthTiles > Pages * PageTiles || widthTiles % 2 != 0)
        {
            throw new InvalidDataException($"A room background {widthTiles} tiles wide is not a whole number of cells of at most {Pages} {PageTiles}-tile pages.");
        }

        if (words <= 0 || words % widthTiles != 0)
        {
            throw new InvalidDataException($"A room background of {words} tiles does not fill whole rows of {widthTiles} tiles.");
        }

        // 32 tiles wide over 2048 words gives 256 by 512 pixels; a height past the ushort range
        // throws.
        return checked(new Extent16<ImagePixels>((ushort)(widthTiles * TilePixels), (ushort)(words / widthTiles * TilePixels)));
    }

    /// <summary>
    /// The smallest period the room background repeats in, or both pages whole where they differ.
    /// </summary>
    internal static RoomBackgroundPeriod OnePeriod(ushort[] pages)
    {
        Ensure.LengthEqual(Ensure.NotNull(pages, nameof(pages)), Words);
        // Two different pages share no period, so both come back whole, 32 tiles wide and 64 rows
        // tall.
        if (!pages.AsSpan(0, PageWords).SequenceEqual(pages.AsSpan(PageWords)))
        {
            return new RoomBackgroundPeriod(pages, PageTiles);
        }

        int rows = PageTiles;
        int columns = PageTiles;
        // Only even divisors of 32 (2, 4, 8, 16) are tried so a period holds whole cells; the
        // smallest that repeats wins, else 32 stays.
        for (int candidate = 2; candidate < PageTiles; candidate += 2)
        {
            // The pages are equal here, so checking the first page alone is enough.
            if (PageTiles % candidate == 0 && RepeatsDown(pages, candidate))
            {
                rows = candidate;
                break;
            }
        }

        for (int candidate = 2; candidate < PageTiles; candidate += 2)
        {
            // Only the first period of rows is checked, since the rows below repeat it.
            if (PageTiles % candidate == 0 && RepeatsAcross(pages, rows, candidate))
            {
                columns = candidate;
                break;
            }
        }

        // A 4-row, 8-column period keeps 32 words, taken from the page's top-left corner.
        var one = new ushort[rows * columns];
        for (int row = 0; row < rows; row++)
        {
            pages.AsSpan(row * PageTiles, columns).CopyTo(one.AsSpan(row * columns, columns));
        }

        return new RoomBackgroundPeriod(one, columns);
    }

    /// <summary>
    /// The background as a player is shown it: both pages, packed one after the other, are laid side by side unless they are stacked.
    /// </summary>
    internal static RoomBackgroundPeriod AsShown(RoomBackgroundPeriod period, bool pagesStacked)
    {
        Ensure.NotNull(period, nameof(period));
        // A reduced period, or pages that are stacked, are already laid out as shown.
        if (period.Words.Length != Words || pagesStacked)
        {
            return period;
        }

        var shown = new ushort[Words];
        for (int row = 0; row < PageTiles; row++)
        {
            // Row r of the first page fills the left half of shown row r and the second page the
            // right half, giving 32 rows of 64 words.
            period.Words.AsSpan(row * PageTiles, PageTiles).CopyTo(shown.AsSpan(row * 2 * PageTiles, PageTiles));
            period.Words.AsSpan(PageWords + row * PageTiles, PageTiles).CopyTo(shown.AsSpan(row * 2 * PageTiles + PageTiles, PageTiles));
        }

        return new RoomBackgroundPeriod(shown, 2 * PageTiles);
    }

    private static bool RepeatsAcross(ushort[] pages, int rows, int columns)
    {
        for (int row = 0; row < rows; row++)
        {
            var source = pages.AsSpan(row * PageTiles, PageTiles);
            for (int column = columns; column < PageTiles; column += columns)
            {
                if (!source.Slice(column, columns).SequenceEqual(source[..columns]))
                {
                    return false;
                }
            }
        }

        return true;
    }

    private static bool RepeatsDown(ushort[] pages, int rows)
    {
        for (int row = rows; row < PageTiles; row++)
        {
            if (!pages.AsSpan(row * PageTiles, PageTiles).SequenceEqual(pages.AsSpan((row - rows) * PageTiles, PageTiles)))
            {
                return false;
            }
        }

        return true;
    }
}

/// <summary>One copy of the artwork a room background is built of, with the width of one row of it in background tiles.</summary>
internal sealed partial record RoomBackgroundPeriod(ushort[] Words, int WidthTiles);

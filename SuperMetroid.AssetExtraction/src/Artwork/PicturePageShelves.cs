namespace SuperMetroid.AssetExtraction.Artwork;

using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The page rows one picture store's pages form while the repacking shelf-packs them.
/// </summary>
internal sealed partial class PicturePageShelves : IStateGraphNode
{
    /// <summary>
    /// A picture store's pages are 1,024 pixels wide at least; a page is as wide as the widest
    /// picture that has to fit one.
    /// </summary>
    internal const int LeastPageWidth = 1024;

    /// <summary>The height each page reaches so far, one entry per page.</summary>
    private readonly List<int> heights = new()
    {
        0,
    };

    /// <summary>The corner the picture placed next starts from, within the current page.</summary>
    private Position16<ImagePixels> next;

    /// <summary>Begins no pages, for a picture store whose pixels are all empty.</summary>
    /// <param name="widestPicture">The width of the store's widest picture.</param>
    internal PicturePageShelves(int widestPicture)
    {
        if (widestPicture > 8192)
        {
            throw new InvalidDataException(
                $"A picture {widestPicture} pixels wide is wider than a {8192}-pixel "
                + "picture-store page.");
        }

        // A store whose pictures are all narrower than 1,024 pixels still gets 1,024-pixel pages;
        // a widest picture of 1,500 gives 1,500-pixel pages.
        this.Width = Math.Max(LeastPageWidth, widestPicture);
    }

    /// <summary>The width every page shares.</summary>
    internal int Width
    {
        get;
    }

    /// <summary>The extent of every page with at least one pixel placed on it, from the top down.</summary>
    internal IReadOnlyList<Extent16<ImagePixels>> Pages
    {
        get
            =>
                this.heights[^1] != 0
                ? [.. this.heights.Select(height => new Extent16<ImagePixels>(this.Width, height))]
                : [];
    }

    /// <summary>Places one picture on a shelf, opening a fresh page if the current one cannot hold it.</summary>
    /// <param name="size">The picture's dimensions, within a page's width.</param>
    /// <param name="corner">The corner the picture starts at within its page.</param>
    /// <returns>The index of the page the picture is on, from the first page.</returns>
    internal int Place(Extent16<ImagePixels> size, out Position16<ImagePixels> corner)
    {
        // A zero-sized picture would leave the page's height at 0, and Pages reads a last height
        // of 0 as no page at all.
        if (size.X == 0 || size.Y == 0 || size.X > this.Width || size.Y > 8192)
        {
            throw new InvalidDataException(
                $"A {size.X}x{size.Y} picture does not fit a {this.Width}x{8192} picture-store page.");
        }

        // Only the last page takes pictures; earlier pages are never reopened.
        var page = this.heights.Count - 1;

        // The next shelf starts below the tallest picture so far. On a 1,024-wide page, 600x100
        // then 500x50: 600+500 passes 1,024, so the second goes at (0,100) and the height becomes
        // 150.
        if (this.next.X + size.X > this.Width)
        {
            this.next = new Position16<ImagePixels>(0, this.heights[page]);
        }

        if (this.next.Y + size.Y > 8192)
        {
            this.heights.Add(0);
            page++;
            this.next = Position16<ImagePixels>.Of(0, 0);
        }

        corner = this.next;
        this.next = new Position16<ImagePixels>(this.next.X + size.X, this.next.Y);
        this.heights[page] = Math.Max(this.heights[page], this.next.Y + size.Y);

        return page;
    }
}

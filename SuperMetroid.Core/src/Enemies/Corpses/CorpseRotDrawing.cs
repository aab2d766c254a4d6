using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// Builds the figure a rotting corpse is shown with.
/// </summary>
internal static partial class CorpseRotDrawing
{
    /// <summary>
    /// Builds the figure a body lying at <paramref name="placement"/> is shown with as it
    /// rots: for each row of the image, the row of the picture shown there, or a blank
    /// where a whole row has gone. Rows outside the body's <paramref name="rows"/> show
    /// themselves.
    /// </summary>
    internal static CorpseRotPicture Picture(CorpsePicturePlacement placement, CorpseRotRows rows, Extent16<ImagePixels> size)
    {
        Ensure.NotNull(placement);
        Ensure.NotNull(rows);
        // There is one entry per image row, size.Y in all, whatever rows.Count is. Rows above
        // placement.Top or past the body keep showing themselves.
        int?[] shown = new int?[size.Y];
        for (int screen = 0; screen < shown.Length; screen++)
        {
            shown[screen] = Shown(placement.Top, rows, screen, size.Y);
        }
        return new CorpseRotPicture(shown);
    }

    /// <summary>
    /// The row of the picture shown on <paramref name="row"/> of the image, or none where a
    /// whole row has gone or the row shown would lie outside the image.
    /// </summary>
    private static int? Shown(int top, CorpseRotRows rows, int row, int height)
    {
        // Example: with top 10, image row 12 is picture row 2. If rows shows 5 there, image row 15
        // is drawn on row 12.
        int pictureRow = row - top;
        if (pictureRow < 0 || pictureRow >= rows.Count)
        {
            return row;
        }
        if (rows.Shown(pictureRow) is not { } shown)
        {
            return null;
        }
        int screen = shown + top;
        // A shown row that lands off the image is drawn blank rather than clamped.
        return screen < 0 || screen >= height ? null : screen;
    }
}

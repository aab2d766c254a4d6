using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

// Identical rectangles are one visible frame, so they must keep one owner when a graph is imported.
internal static partial class InstalledFrameSharing
{
    internal static void Share(
        Dictionary<string, InstalledSheetFrameDocument> frames, Extent16<ImagePixels> size,
        RgbaPixel[] pixels, int[]? regions, bool[] blending)
    {
        // Hydrated graphs can carry raw pixel arrays in addition to their paths. Fail before touching a
        // caller's graph rather than depending on an IndexOutOfRange accident inside the loops below.
        Ensure.NotNull(frames);
        Ensure.NotNull(pixels);
        Ensure.NotNull(blending);
        List<Rectangle> kept = new();
        List<Rectangle> removed = new();
        Dictionary<Rectangle, Rectangle> retained = new();

        // Distinct makes a rectangle listed under several paths count once, so it can't match its
        // own copy in kept or add the same key to retained twice, which would throw. Empty frames
        // are left out.
        foreach (Rectangle rectangle in frames.Values
            .Where(frame => frame.Size.X > 0 && frame.Size.Y > 0)
            .Select(frame => new Rectangle(frame.Corner, frame.Size))
            .Distinct()
            .OrderBy(rectangle => rectangle.Corner.Y)
            .ThenBy(rectangle => rectangle.Corner.X))
        {
            // Only kept rectangles are searched, so every duplicate points at a first owner, never
            // at another discarded copy.
            int retainedIndex = kept.FindIndex(earlier => Same(earlier, rectangle, size, pixels, regions, blending));
            if (retainedIndex < 0)
            {
                kept.Add(rectangle);
            }
            else
            {
                // A rectangle imported under several paths still has one visible owner. The first owner in
                // top-to-bottom, left-to-right order survives; every other alias must then own no pixels at all.
                retained.Add(rectangle, kept[retainedIndex]);
                removed.Add(rectangle);
            }
        }

        // With no duplicates, the paths and pixel arrays stay as they were.
        if (removed.Count == 0)
        {
            return;
        }
        // Only rewrite paths whose exact rectangle was discarded. Neighbouring animation frames inside a
        // sprite sheet may be disjoint even when one of their pixels duplicates another rectangle.
        foreach (string path in frames.Keys.ToArray())
        {
            InstalledSheetFrameDocument frame = frames[path];
            if (retained.TryGetValue(new Rectangle(frame.Corner, frame.Size), out Rectangle retainedRectangle))
            {
                // Only the corner changes. Same already required the sizes to be equal.
                frames[path] = frame with { Corner = retainedRectangle.Corner };
            }
        }

        // Clearing runs after every duplicate has been found, so the full kept list is known.
        foreach (Rectangle rectangle in removed)
        {
            Clear(rectangle, kept, size, pixels, regions, blending);
        }
    }

    private static bool Same(
        Rectangle first, Rectangle second, Extent16<ImagePixels> size,
        RgbaPixel[] pixels, int[]? regions, bool[] blending)
    {
        if (first.Size != second.Size)
        {
            return false;
        }
        for (int y = 0; y < first.Size.Y; y++)
        {
            // Row-major index into the sheet. With width 64, corner (8,2) and y=1, this gives
            // 3*64+8=200.
            int firstRow = (first.Corner.Y + y) * size.X + first.Corner.X;
            int secondRow = (second.Corner.Y + y) * size.X + second.Corner.X;
            for (int x = 0; x < first.Size.X; x++)
            {
                if (pixels[firstRow + x] != pixels[secondRow + x]
                    || blending[firstRow + x] != blending[secondRow + x]
                    || (regions is not null && regions[firstRow + x] != regions[secondRow + x]))
                {
                    return false;
                }
            }
        }
        return true;
    }

    private static void Clear(
        Rectangle rectangle, List<Rectangle> kept, Extent16<ImagePixels> size,
        RgbaPixel[] pixels, int[]? regions, bool[] blending)
    {
        for (ushort y = rectangle.Corner.Y; y < rectangle.Corner.Y + rectangle.Size.Y; y++)
        {
            for (ushort x = rectangle.Corner.X; x < rectangle.Corner.X + rectangle.Size.X; x++)
            {
                Position16<ImagePixels> pixel = new(x, y);
                // Pixels that a kept frame overlaps still belong to that frame and must survive.
                if (kept.Any(other => other.Covers(pixel)))
                {
                    continue;
                }
                int index = y * size.X + x;
                pixels[index] = default;
                blending[index] = false;
                if (regions is not null)
                {
                    regions[index] = 0;
                }
            }
        }
    }

    private readonly partial record struct Rectangle(
        Position16<ImagePixels> Corner, Extent16<ImagePixels> Size) : IStateGraphNode
    {
        public bool Covers(Position16<ImagePixels> pixel)
            => pixel.X >= Corner.X && pixel.X < Corner.X + Size.X
            && pixel.Y >= Corner.Y && pixel.Y < Corner.Y + Size.Y;
    }
}

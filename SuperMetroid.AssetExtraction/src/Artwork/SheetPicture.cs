using System.Security.Cryptography;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// A picture that can be moved around on a sheet composer. It is known by what it is, not by where it sat.
///
/// It is cut out of a decoded sheet and copies its pixel block verbatim, together with the ink each pixel
/// stood for. Painting it onto a sheet is mechanical: every pixel and every ink is copied across. It does
/// not depend on how that sheet coloured any other picture. <see cref="Pixels"/> fingerprints the whole of
/// it, and <see cref="LookIn"/> fingerprints how it appears under a given colouring.
/// </summary>
internal sealed partial class SheetPicture : IStateGraphNode
{
    private readonly RgbaPixel[] pixels;
    private readonly ComposedInk[] inks;

    private SheetPicture(
        Extent16<ImagePixels> size,
        Offset16<ImagePixels> origin,
        ImageColourGroups colourGroups,
        ActorDepth? depth,
        RgbaPixel[] pixels,
        ComposedInk[] inks)
    {
        Size = size;
        Origin = origin;
        ColourGroups = colourGroups;
        Depth = depth;
        this.pixels = pixels;
        this.inks = inks;
        // Inks equal to None add no group. Every other ink's group joins the picture's own groups,
        // so duplicates collapse into one set.
        ImageColourGroups rows = colourGroups;
        foreach (ComposedInk ink in inks)
            if (ink != ComposedInk.None)
                rows = ImageColourGroupPainting.With(rows, ImageColourGroupPainting.Numbered(ink.Group));
        Rows = rows;
        // This runs last because the hash reads pixels, inks and Size.
        Pixels = PixelsOf();
    }

    internal Extent16<ImagePixels> Size { get; }
    internal Offset16<ImagePixels> Origin { get; }
    internal ImageColourGroups ColourGroups { get; }
    internal ActorDepth? Depth { get; }

    /// <summary><see cref="ColourGroups"/>, together with every group that the picture's inks name.</summary>
    internal ImageColourGroups Rows { get; }

    /// <summary>A hash of its size, its pixels and the ink each pixel stood for.</summary>
    internal string Pixels { get; }

    /// <summary>Pulls a picture out of a decoded sheet, verbatim: its pixels, and the ink each one stood for.</summary>
    internal static SheetPicture Cut(SpriteSheetPlanes planes, SpriteSheetFrameDocument frame)
    {
        Ensure.NotNull(frame);
        Extent16<ImagePixels> size = frame.Size;
        // Only the far edges are compared here, and a frame that runs past them throws.
        if (frame.Corner.X + size.X > planes.Size.X || frame.Corner.Y + size.Y > planes.Size.Y)
            throw new InvalidDataException(
                $"A {size.X}x{size.Y} frame at ({frame.Corner.X}, {frame.Corner.Y}) leaves its {planes.Size.X}x{planes.Size.Y} sheet.");

        int count = size.X * size.Y;
        RgbaPixel[] pixels = new RgbaPixel[count];
        ComposedInk[] inks = new ComposedInk[count];
        for (int y = 0; y < size.Y; y++)
        {
            // Sheets are row-major. On a 128-wide sheet, a frame at (16, 8) starts row 2 at (8 +
            // 2) * 128 + 16 = 1296.
            int source = (frame.Corner.Y + y) * planes.Size.X + frame.Corner.X;
            planes.Pixels.Slice(source, size.X).CopyTo(pixels.AsSpan(y * size.X, size.X));
            planes.Inks.Slice(source, size.X).CopyTo(inks.AsSpan(y * size.X, size.X));
        }

        return new SheetPicture(size, frame.Origin, frame.ColourGroups, frame.Depth, pixels, inks);
    }

    /// <summary>Pastes the picture down at a corner: every pixel, and the ink it stands for.</summary>
    internal void Paint(SpriteSheetPlanes planes, Position16<ImagePixels> corner)
    {
        for (int y = 0; y < Size.Y; y++)
        {
            int target = (corner.Y + y) * planes.Size.X + corner.X;
            pixels.AsSpan(y * Size.X, Size.X).CopyTo(planes.Pixels.Slice(target, Size.X));
            inks.AsSpan(y * Size.X, Size.X).CopyTo(planes.Inks.Slice(target, Size.X));
        }
    }

    /// <summary>Where those pixels belong on an open document: the corner it was left at.</summary>
    internal SpriteSheetFrameDocument Document(Position16<ImagePixels> corner) => new()
    {
        Corner = corner,
        Size = Size,
        Origin = Origin,
        ColourGroups = ColourGroups,
        Depth = Depth
    };

    /// <summary>
    /// What it looks like. This hashes its size, origin and depth, then each pixel with the kind of its ink,
    /// and then the colours shown. Colours are listed in the order they are first used.
    /// </summary>
    internal SheetPictureLook LookIn(SheetPictureColouring colouring)
    {
        Ensure.NotNull(colouring);
        List<int> colours = [];
        Dictionary<int, int> seen = [];
        using MemoryStream stream = new();
        // The writer is disposed at the end of this block, which flushes it before the stream is
        // hashed. leaveOpen keeps the stream readable after that.
        using (BinaryWriter writer = new(stream, System.Text.Encoding.UTF8, leaveOpen: true))
        {
            writer.Write(Size.X);
            writer.Write(Size.Y);
            writer.Write(Origin.X);
            writer.Write(Origin.Y);
            writer.Write(Depth?.ToString() ?? "none");
            for (int index = 0; index < inks.Length; index++)
            {
                RgbaPixel pixel = pixels[index];
                writer.Write(pixel.R);
                writer.Write(pixel.G);
                writer.Write(pixel.B);
                writer.Write(pixel.A);
                // Inks are always placed in the sprite colours, whatever the colouring, so the
                // pixel kind never depends on the colouring.
                int colour = inks[index].PlaceIn(SpriteImageColours.Sprite);
                ComposedPixelKind kind = InstalledSheetConversion.KindOf(SpriteImageColours.Sprite, colour);
                // Transparent pixels write only a marker and never enter the colour list.
                if (kind == ComposedPixelKind.Transparent)
                {
                    writer.Write("transparent");
                    continue;
                }

                writer.Write(kind.ToString());
                // Colours are numbered by first use, so inks placing to 7, 3, 7 write 0, 1, 0 and
                // list [7, 3]. The real colours only enter the hash through WriteShown.
                if (!seen.TryGetValue(colour, out int index0))
                {
                    seen.Add(colour, index0 = colours.Count);
                    colours.Add(colour);
                }

                writer.Write(index0);
            }

            colouring.WriteShown(writer, colours);
        }

        // GetBuffer returns the whole backing array, which can be longer than what was written, so
        // only the first Length bytes are hashed. The checked cast throws rather than wrapping if
        // the stream passes int.MaxValue bytes.
        return new SheetPictureLook(Convert.ToHexString(
            SHA256.HashData(stream.GetBuffer().AsSpan(0, checked((int)stream.Length)))), [.. colours]);
    }

    private string PixelsOf()
    {
        using MemoryStream stream = new();
        using (BinaryWriter writer = new(stream, System.Text.Encoding.UTF8, leaveOpen: true))
        {
            writer.Write(Size.X);
            writer.Write(Size.Y);
            // The raw bytes of every pixel come first, then each ink's group and colour, so the
            // pixel layout shapes the hash.
            writer.Write(System.Runtime.InteropServices.MemoryMarshal.AsBytes(pixels.AsSpan()));
            foreach (ComposedInk ink in inks)
            {
                writer.Write(ink.Group);
                writer.Write(ink.Colour);
            }
        }

        return Convert.ToHexString(
            SHA256.HashData(stream.GetBuffer().AsSpan(0, checked((int)stream.Length))));
    }
}

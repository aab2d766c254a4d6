namespace SuperMetroid.AssetExtraction.Artwork;

using System.Collections.Immutable;
using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

/// <summary>
/// A sprite sheet's own spritemap, packed so pictures with the same pixels are stored once.
/// </summary>
internal sealed partial class PictureSheetLayout : IStateGraphNode
{
    /// <summary>The sheet's pictures, the frame names each is shown under, in their order.</summary>
    private readonly LaidSheetPicture[] pictures;

    /// <summary>The distinct pictures, as packing placed them.</summary>
    private readonly IReadOnlyList<PackedPicture<SheetPicture>> laid;

    /// <summary>The colouring the sheet draws one colour per group with.</summary>
    private readonly SheetPictureColouring colouring;

    /// <summary>Lays one sheet's pictures into their own square.</summary>
    /// <param name="pictures">The pictures, every colouring group one uses already covered.</param>
    /// <param name="colouring">The colouring the sheet's pictures are drawn in.</param>
    /// <param name="sheet">The sheet, from its frame file, for an error's text.</param>
    internal PictureSheetLayout(NamedSheetPicture[] pictures, SheetPictureColouring colouring, string sheet)
    {
        Ensure.NotNull(pictures);
        this.colouring = Ensure.NotNull(colouring);

        if (pictures.Length == 0)
        {
            throw new InvalidDataException($"Sheet {sheet} holds no picture.");
        }

        // Frame names must be unique across the whole sheet, compared ordinally, since Paint files
        // every frame under its name in one dictionary.
        var names = new HashSet<string>(StringComparer.Ordinal);

        foreach (var picture in pictures)
        {
            if (picture.Names.Count == 0)
            {
                throw new InvalidDataException($"Sheet {sheet} holds a picture no frame shows.");
            }

            // Add's side effect runs as FirstOrDefault walks the names, so it stops at the first
            // name already seen, including one repeated within the same picture.
            var shared = picture.Names.FirstOrDefault(name => !names.Add(name));

            if (shared != null)
            {
                throw new InvalidDataException($"Sheet {sheet} shows two pictures as frame {shared}.");
            }

            // Every colour group a picture uses must be one the colouring holds.
            if (ImageColourGroupPainting.Every.Any(group =>
                ImageColourGroupPainting.Contains(picture.Picture.Rows, group)
                && !ImageColourGroupPainting.Contains(colouring.Groups, group)))
            {
                throw new InvalidDataException(
                    $"Sheet {sheet}'s colouring leaves out a colour group frame {picture.Names[0]} uses.");
            }
        }

        // Pictures with the same pixels are packed once, whichever comes first.
        var pixels = new Dictionary<string, SheetPicture>(StringComparer.Ordinal);

        foreach (var picture in pictures)
        {
            // Keyed on the pixel string, so the first picture with given pixels is packed and
            // later equal ones reuse its place.
            pixels.TryAdd(picture.Picture.Pixels, picture.Picture);
        }

        var packed = SheetPacking.Pack(
            pixels.Values.ToArray(),
            picture => picture.Size,
            $"Sheet {sheet}'s {pixels.Count} pictures");
        var rectangleOf = packed.Pictures.ToDictionary(
            placed => placed.Picture.Pixels, placed => placed, StringComparer.Ordinal);

        // Every named picture, duplicates included, keeps its order and looks up the rectangle its
        // pixels were packed in.
        this.pictures = pictures.Select(picture => new LaidSheetPicture(picture, rectangleOf[picture.Picture.Pixels]))
            .ToArray();
        this.laid = packed.Pictures;
        this.Size = packed.Size;
    }

    /// <summary>The extent the sheet's pictures are packed in.</summary>
    internal Extent16<ImagePixels> Size
    {
        get;
    }

    /// <summary>Paints the packed pictures onto the planes and builds the sheet document, one frame per name.</summary>
    /// <param name="planes">The sheet's colour and shade planes to paint on.</param>
    /// <returns>The finished sheet document.</returns>
    internal SpriteSheetDocument Paint(SpriteSheetPlanes planes)
    {
        // Shared pixels are painted once, per distinct picture.
        foreach (var picture in this.laid)
        {
            picture.Picture.Paint(planes, picture.Corner);
        }

        var frames = new Dictionary<string, SpriteSheetFrameDocument>(StringComparer.Ordinal);

        foreach (var laid in this.pictures)
        {
            // Pictures with equal pixels share a corner, but each builds its frame from its own
            // picture.
            var frame = laid.Named.Picture.Document(laid.Rectangle.Corner);

            foreach (var name in laid.Named.Names)
            {
                // Add cannot meet a repeated name here, since the constructor rejected any.
                frames.Add(name, frame);
            }
        }

        return new SpriteSheetDocument
        {
            Palette = SpriteImageColours.Sprite,
            Colours = this.colouring.Colours(),
            PaletteBits = this.colouring.PaletteBits,
            Frames = frames,
            Shades = this.colouring.ShadeDocuments(),
        };
    }

    /// <summary>One sheet picture, where its square holds it.</summary>
    /// <param name="Named">The sheet's copy of the picture.</param>
    /// <param name="Rectangle">The rectangle packing placed the picture's pixels in.</param>
    private sealed record LaidSheetPicture(NamedSheetPicture Named, PackedPicture<SheetPicture> Rectangle);
}

using System.Security.Cryptography;
using System.Text;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Where every frame of a sprite sheet goes: each frame drawn from its characters the way the
/// console draws its sprite parts, frames that draw alike laid once, and all of them packed onto
/// one sheet that <see cref="Paint"/> fills.
/// </summary>
/// <remarks>
/// A part is drawn in colour row <c>(its row) | the frame's draw row | the sheet's palette bits</c>,
/// where its row is the part's own, else the frame's, else the sheet's default (the layout's
/// palette, else the sources' palette row); unless the parts
/// keep their own rows, a frame's row overrides its parts'. Earlier parts are drawn over later
/// ones, as the console's lower-numbered sprites are. A frame that shows no pixel is listed as
/// blank instead of laid.
/// </remarks>
internal sealed partial class SpriteSheetLayout : IStateGraphNode
{
    private const int SpriteColourCount = 128;

    private readonly SpriteSheetSources sources;
    private readonly IReadOnlyList<(string Name, FramePicture Picture)> named;
    private readonly IReadOnlyList<PackedPicture<FramePicture>> laid;
    private readonly string[] blank;

    internal SpriteSheetLayout(SpriteSheetSources sources, int? palette = null, ActorDepth depth = ActorDepth.InFront)
    {
        this.sources = Ensure.NotNull(sources);
        int row = palette ?? sources.PaletteRow;
        Ensure.NotNull(sources.Frames, nameof(sources.Frames));
        Ensure.BetweenInclusive(0, 7, row, nameof(palette));
        if (sources.SpriteColours is not { Length: SpriteColourCount })
            throw new InvalidDataException($"A sprite sheet needs {SpriteColourCount} sprite colours, not {sources.SpriteColours?.Length ?? 0}.");

        var names = new HashSet<string>(StringComparer.Ordinal);
        var pictures = new Dictionary<string, FramePicture>(StringComparer.Ordinal);
        var frames = new List<(string, FramePicture)>(sources.Frames.Count);
        var blanks = new List<string>();
        foreach (SheetFrameSource source in sources.Frames)
        {
            Ensure.NotNull(source);
            if (!names.Add(source.Name))
                throw new InvalidDataException($"A sprite sheet draws frame {source.Name} twice.");
            FramePicture? picture = FramePicture.Draw(source, row, depth, sources);
            if (picture is null)
            {
                blanks.Add(source.Name);
                continue;
            }

            // Frames that draw alike share one laid picture.
            if (!pictures.TryGetValue(picture.Key, out FramePicture? shared))
                pictures.Add(picture.Key, shared = picture);
            frames.Add((source.Name, shared));
        }

        foreach (string name in sources.Blank ?? [])
            if (names.Add(name))
                blanks.Add(name);

        named = frames;
        blank = [.. blanks];
        PackedSheet<FramePicture> packed = frames.Count == 0
            ? new PackedSheet<FramePicture>(new Extent16<ImagePixels>(1, 1), [])
            : SheetPacking.Pack([.. pictures.Values], static picture => picture.Size, $"A sprite sheet's {pictures.Count} pictures");
        laid = packed.Pictures;
        Size = packed.Size;
        Identity = IdentityOf();
    }

    /// <summary>The size of the packed sheet.</summary>
    internal Extent16<ImagePixels> Size { get; }

    /// <summary>
    /// A name for what the layout paints: layouts with the same identity paint the same sheet.
    /// </summary>
    internal string Identity { get; }

    /// <summary>Paints every laid picture onto <paramref name="planes"/> and describes the sheet.</summary>
    internal SpriteSheetDocument Paint(SpriteSheetPlanes planes)
    {
        if (planes.Size != Size)
            throw new InvalidDataException($"A {Size.X}x{Size.Y} sprite sheet is painted onto a {planes.Size.X}x{planes.Size.Y} canvas.");
        var corners = new Dictionary<FramePicture, Position16<ImagePixels>>(ReferenceEqualityComparer.Instance);
        foreach (PackedPicture<FramePicture> picture in laid)
        {
            picture.Picture.Paint(planes, picture.Corner, sources.SpriteColours);
            corners.Add(picture.Picture, picture.Corner);
        }

        var documents = new Dictionary<FramePicture, SpriteSheetFrameDocument>(ReferenceEqualityComparer.Instance);
        var frames = new Dictionary<string, SpriteSheetFrameDocument>(StringComparer.Ordinal);
        foreach (var (name, picture) in named)
        {
            if (!documents.TryGetValue(picture, out SpriteSheetFrameDocument? document))
                documents.Add(picture, document = picture.Document(corners[picture]));
            frames.Add(name, document);
        }

        return new SpriteSheetDocument
        {
            Palette = SpriteImageColours.Sprite,
            Colours = [.. sources.SpriteColours],
            PaletteBits = sources.PaletteBits,
            Frames = frames,
            Shades = SheetShade.Documents(Shades()),
            Blank = blank.Length == 0 ? null : blank,
        };
    }

    /// <summary>The sheet's shades: its own, then one for each row shade, over that row's inks.</summary>
    private List<SheetShade> Shades()
    {
        var byKey = new Dictionary<string, List<SheetShade>>(StringComparer.Ordinal);
        var order = new List<string>();
        void Add(SheetShade shade)
        {
            if (!byKey.TryGetValue(shade.Shade.Key, out List<SheetShade>? parts))
            {
                byKey.Add(shade.Shade.Key, parts = []);
                order.Add(shade.Shade.Key);
            }

            parts.Add(shade);
        }

        foreach (SheetShade shade in sources.Shades ?? [])
            Add(Ensure.NotNull(shade));
        foreach (SheetRowShade row in sources.RowShades ?? [])
        {
            Ensure.NotNull(row);
            Ensure.BetweenInclusive(0, 7, row.Row, nameof(row.Row));
            if (row.SpriteColours is not { Length: SpriteColourCount })
                throw new InvalidDataException($"Row shade {row.Shade.Key} gives {row.SpriteColours?.Length ?? 0} sprite colours, not {SpriteColourCount}.");
            int first = row.Row * ImageColourGroup.Colours;
            Add(SheetShade.Run(row.Shade, first, row.SpriteColours.AsSpan(first, ImageColourGroup.Colours)));
        }

        return [.. order.Select(key => byKey[key] is { Count: 1 } single
            ? single[0]
            : SheetShade.Combined(byKey[key][0].Shade, byKey[key]) with { TakesColourMath = byKey[key].Any(part => part.TakesColourMath) })];
    }

    private string IdentityOf()
    {
        var text = new StringBuilder();
        text.Append("palette-bits ").Append(sources.PaletteBits).Append('\n');
        foreach (RgbColor colour in sources.SpriteColours)
            text.Append(colour.Red).Append(',').Append(colour.Green).Append(',').Append(colour.Blue).Append(' ');
        text.Append('\n');
        foreach (var (name, picture) in named)
            text.Append("frame ").Append(name).Append(' ').Append(picture.Key).Append('\n');
        foreach (string name in blank)
            text.Append("blank ").Append(name).Append('\n');
        foreach (SheetShade shade in Shades())
        {
            text.Append("shade ").Append(shade.Shade.Key).Append(shade.TakesColourMath ? " math" : "");
            foreach (var (ink, colour) in shade.InkColours)
                text.Append(' ').Append(ink).Append('=').Append(colour.Red).Append(',').Append(colour.Green).Append(',').Append(colour.Blue);
            text.Append('\n');
        }

        return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text.ToString())));
    }

    /// <summary>One frame as drawn: the ink of each of its pixels, where it sits against the frame's origin, and its depth.</summary>
    private sealed class FramePicture
    {
        private readonly ComposedInk?[] inks;

        private FramePicture(Extent16<ImagePixels> size, Offset16<ImagePixels> origin, ActorDepth depth, ComposedInk?[] inks)
        {
            Size = size;
            Origin = origin;
            Depth = depth;
            this.inks = inks;
            var key = new StringBuilder();
            key.Append(size.X).Append('x').Append(size.Y).Append('@').Append(origin.X).Append(',').Append(origin.Y).Append(' ').Append(depth).Append(':');
            foreach (ComposedInk? ink in inks)
                key.Append(ink is { } painted ? $"{painted.Group:X}{painted.Colour:X}" : "..");
            Key = key.ToString();
            foreach (ComposedInk? ink in inks)
                if (ink is { } painted)
                    ColourGroups = ColourGroups.With(ImageColourGroupPainting.Numbered(painted.Group));
        }

        internal Extent16<ImagePixels> Size { get; }

        internal Offset16<ImagePixels> Origin { get; }

        internal ActorDepth Depth { get; }

        internal ImageColourGroups ColourGroups { get; }

        /// <summary>Everything the picture shows, so that equal keys draw alike.</summary>
        internal string Key { get; }

        internal static FramePicture? Draw(SheetFrameSource source, int palette, ActorDepth depth, SpriteSheetSources sheet)
        {
            SpriteFrame frame = Ensure.NotNull(source.Frame);
            if (frame.Parts.IsEmpty)
                return null;
            int left = frame.Parts.Min(static part => (int)part.Offset.X), top = frame.Parts.Min(static part => (int)part.Offset.Y);
            int right = frame.Parts.Max(static part => part.Offset.X + part.Size.X), bottom = frame.Parts.Max(static part => part.Offset.Y + part.Size.Y);
            int width = right - left, height = bottom - top;
            var inks = new ComposedInk?[width * height];
            bool shows = false;
            // The console draws its first sprite over the others, so the parts are drawn last to
            // first.
            for (int index = frame.Parts.Length - 1; index >= 0; index--)
            {
                SpriteFramePart part = frame.Parts[index];
                int row = (sheet.PartsKeepOwnRows ? part.Palette ?? source.Palette ?? palette : source.Palette ?? part.Palette ?? palette)
                    | source.DrawRow | sheet.PaletteBits;
                Ensure.BetweenInclusive(0, 7, row, "colour row");
                for (int y = 0; y < part.Size.Y; y++)
                {
                    for (int x = 0; x < part.Size.X; x++)
                    {
                        int character = part.CharacterAt(Position16<ScreenPixels>.Of(x, y), out Position16<CharacterPixels> pixel);
                        int colour = source.Characters.ColorIndex(character, pixel);
                        if (colour == 0)
                            continue;
                        inks[(part.Offset.Y - top + y) * width + part.Offset.X - left + x] = new ComposedInk(row, colour);
                        shows = true;
                    }
                }
            }

            if (!shows)
                return null;
            ActorDepth? partDepth = frame.Parts[0].Depth;
            ActorDepth shown = partDepth is { } uniform && frame.Parts.All(part => part.Depth == uniform) ? uniform : depth;
            return new FramePicture(new Extent16<ImagePixels>(width, height), new Offset16<ImagePixels>(-left, -top), shown, inks);
        }

        internal void Paint(SpriteSheetPlanes planes, Position16<ImagePixels> corner, RgbColor[] colours)
        {
            for (int y = 0; y < Size.Y; y++)
            {
                for (int x = 0; x < Size.X; x++)
                {
                    if (inks[y * Size.X + x] is not { } ink)
                        continue;
                    int target = (corner.Y + y) * planes.Size.X + corner.X + x;
                    planes.Inks[target] = ink;
                    planes.Pixels[target] = colours[ink.PlaceIn(SpriteImageColours.Sprite)].ToRgbaPixel();
                }
            }
        }

        internal SpriteSheetFrameDocument Document(Position16<ImagePixels> corner) => new()
        {
            Corner = corner,
            Size = Size,
            Origin = Origin,
            ColourGroups = ColourGroups,
            Depth = Depth,
        };
    }
}

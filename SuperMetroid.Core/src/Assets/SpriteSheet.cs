using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Assets;

/// <summary>
/// Named regions of a sprite sheet, and the pictures they form when
/// combined.  Every name the code looks up has to be one the sheet
/// carries or names as showing nothing; any other name fails the lookup.
/// </summary>
public sealed partial class SpriteSheet : IStateGraphNode
{
    internal readonly Dictionary<string, SpriteSheetFrame> frames;
    internal readonly HashSet<string> blanks;

    internal SpriteSheet(SpriteImage image, Dictionary<string, SpriteSheetFrame> frames, HashSet<string> blanks)
    {
        Image = image;
        this.frames = frames;
        this.blanks = blanks;
    }

    public SpriteImage Image { get; }

    /// <summary>
    /// Names listed only as blank are not frames, so asking for one here throws as well.
    /// </summary>
    public SpriteSheetFrame Frame(string name) =>
        frames.TryGetValue(name, out var frame)
            ? frame
            : throw new InvalidDataException($"Sprite sheet {Image.Name} has no frame {name}.");

    /// <summary>
    /// Whether the name is one the sheet deliberately shows nothing for,
    /// stated in the sheet rather than left out.  Every other name has to
    /// be one the sheet carries; that is what stops a typo installing an
    /// invisible tile.
    /// </summary>
    public bool ShowsNothing(string name)
    {
        // Blanks are checked first, so a name that is both blank and a frame counts as showing
        // nothing.
        if (blanks.Contains(name)) return true;
        if (frames.ContainsKey(name)) return false;

        // An unknown name throws instead of returning false, so a typo cannot read as blank.
        throw new InvalidDataException($"Sprite sheet {Image.Name} has no frame {name}.");
    }

    /// <summary>
    /// Whether a picture is held under the name -- the frame the sheet
    /// carries under that name, its in-front part, or a name the sheet
    /// deliberately shows nothing for.
    /// </summary>
    public bool HoldsPicture(string name)
    {
        // Never throws; a name holding only its in-front part still counts as a picture.
        var inFront = PictureParts.InFront(name);
        return frames.ContainsKey(name) || frames.ContainsKey(inFront) || blanks.Contains(name);
    }

    /// <summary>
    /// The layered picture under a name: the base part of
    /// <paramref name="name"/>, with its in-front part as the second
    /// layer.  A name the sheet deliberately shows nothing for may not
    /// install an in-front part.  A name matching nothing is a typo, and
    /// the lookup throws.
    /// </summary>
    public LayeredPicture Picture(string name)
    {
        var inFront = PictureParts.InFront(name);

        var body = frames.GetValueOrDefault(name);
        var behind = frames.GetValueOrDefault(inFront);
        var blank = blanks.Contains(name);

        // Only an in-front part clashes with a blank name; a base frame under a blank name passes
        // this check.
        if (blank && behind is not null)
        {
            throw new InvalidDataException(
                $"Sprite sheet {Image.Name} names picture {name} as showing nothing but installs its in-front part {inFront}.");
        }

        // A blank name with no parts passes and yields a picture with both layers null.
        if (body is null && behind is null && !blank)
        {
            throw new InvalidDataException(
                $"Sprite sheet {Image.Name} has no picture {name}: it installs neither {name} nor {inFront} and does not name it as showing nothing.");
        }

        // Either layer may be null; callers must handle a missing base or in-front part.
        return new LayeredPicture(body, behind);
    }
}

/// <summary>
/// A named region of a sprite sheet: where it is, its size, how to
/// anchor it on its mapped spot, whether it draws behind or in front of
/// samus, and whether it blends all of its appearance's colours.
/// </summary>
public sealed partial record SpriteSheetFrame : IStateGraphNode
{
    public SpriteSheetFrame(
        SpriteImage sheet,
        Position16<ImagePixels> corner,
        Extent16<ImagePixels> size,
        Offset16<ImagePixels> origin)
    {
        Ensure.NotNull(sheet, nameof(sheet));

        // Width and height must both be zero or both nonzero; 0x5 is rejected. A region may end
        // exactly on the edge: corner 112 plus size 16 fits a 128-wide sheet, but corner 120 does
        // not.
        if ((size.X == 0) != (size.Y == 0)
            || corner.X + size.X > sheet.Size.X
            || corner.Y + size.Y > sheet.Size.Y)
        {
            throw new ArgumentException(
                $"A {size.X}x{size.Y} frame at ({corner.X}, {corner.Y}) does not lie on {sheet}.", nameof(size));
        }

        Sheet = sheet;
        Corner = corner;
        Size = size;
        Origin = origin;
    }

    /// <summary>The image the region is taken from.</summary>
    public SpriteImage Sheet { get; }

    /// <summary>The top-left corner of the region, in pixels of the sheet.</summary>
    public Position16<ImagePixels> Corner { get; }

    /// <summary>The width and height of the region, in pixels of the sheet.</summary>
    public Extent16<ImagePixels> Size { get; }

    /// <summary>The point of the frame that rests on the draw position it is mapped at, measured from its top-left corner.</summary>
    public Offset16<ImagePixels> Origin { get; }

    /// <summary>
    /// Whether to draw just in front of samus or behind.
    /// </summary>
    public ActorDepth? Depth { get; init; }

    /// <summary>
    /// Whether the frame's every colour is the appearance's to recolour.
    /// </summary>
    public bool Blends { get; init; }

    /// <summary>
    /// Checking X alone suffices because the constructor keeps both sizes zero together.
    /// </summary>
    public bool IsEmpty => Size.X == 0;
}

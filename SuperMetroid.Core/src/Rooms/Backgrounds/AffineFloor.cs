using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>A background floor: one image, placed at its top-left corner, and the pictures drawn
/// over it.</summary>
public sealed partial class AffineFloor : IEquatable<AffineFloor>, IStateGraphNode
{
    /// <summary>The floor over a <paramref name="image"/> that is exactly it.</summary>
    /// <param name="drawnOver">The pictures drawn over the floor, each lying on it.</param>
    /// <exception cref="ArgumentNullException"><paramref name="image"/> is null.</exception>
    /// <exception cref="InvalidDataException">A picture drawn over would leave the floor, or
    /// <paramref name="image"/> is not placed at its top-left corner.</exception>
    public AffineFloor(SpriteSheetFrame image, ImmutableArray<SpriteSheetFrame> drawnOver = default)
    {
        Image = Ensure.NotNull(image, nameof(image));
        // A picture's Origin is its placement negated, and RequireOnFloor measures against Extent
        // from (0, 0), so the image must sit there.
        if (image.Origin.X != 0 || image.Origin.Y != 0)
        {
            throw new InvalidDataException(
                $"A floor's image is the whole floor, placed at its top-left corner, not at ({-image.Origin.X}, {-image.Origin.Y}).");
        }
        // A default array becomes empty, because enumerating a default ImmutableArray throws.
        DrawnOver = drawnOver.IsDefault ? [] : drawnOver;
        foreach (var over in DrawnOver)
        {
            // Each check reads Extent, and so Image, which is why Image is assigned before this
            // loop.
            RequireOnFloor(over);
        }
        // Distinct drops any picture equal to one before it, so the image stays first. The fresh
        // array is wrapped, not copied.
        Pictures = ImmutableCollectionsMarshal.AsImmutableArray(new[] { image }.Concat(DrawnOver).Distinct().ToArray());
    }

    /// <summary>The whole floor, where it begins. Its extent is the floor's size.</summary>
    public SpriteSheetFrame Image { get; }

    /// <summary>How much of the frame the floor's own drawing covers.</summary>
    public Extent16<ImagePixels> Extent => Image.Size;

    /// <summary>The pictures drawn over <see cref="Image"/>, in order.</summary>
    public ImmutableArray<SpriteSheetFrame> DrawnOver { get; }

    /// <summary>Every distinct picture of the floor: <see cref="Image"/> first, then those drawn
    /// over it.</summary>
    public ImmutableArray<SpriteSheetFrame> Pictures { get; }

    /// <summary>How this floor's image is recolored, if it is.</summary>
    public PictureShading Shading
    {
        get;
        init;
    }

    /// <summary>The same floor, drawn with <paramref name="shading"/>.</summary>
    /// <exception cref="ArgumentNullException"><paramref name="shading"/> is null.</exception>
    public AffineFloor Shaded(PictureShading shading) =>
        new(Image, DrawnOver) { Shading = Ensure.NotNull(shading, nameof(shading)) };

    /// <summary>Whether both floors draw the same pictures: the same image, with the same pictures
    /// over it, in the same order.</summary>
    public bool SamePictures(AffineFloor? other) =>
        other is not null && ReferenceEquals(Image, other.Image)
        && DrawnOver.AsSpan().SequenceEqual(
            other.DrawnOver.AsSpan(),
            ReferenceEqualityComparer.Instance);

    /// <summary>Whether both floors are the same for every purpose.</summary>
    public bool Equals(AffineFloor? other) =>
        other is not null && SamePictures(other) && Equals(Shading, other.Shading);

    /// <inheritdoc cref="object.Equals(object?)" />
    public override bool Equals(object? obj) => Equals(obj as AffineFloor);

    /// <inheritdoc cref="object.GetHashCode" />
    public override int GetHashCode() => HashCode.Combine(Image, DrawnOver.Length);

    private void RequireOnFloor(SpriteSheetFrame picture)
    {
        // Placement is the negated Origin. On a 256x256 floor, a 16x16 picture at (240, 0) ends at
        // 256 and passes, while at (248, 0) it ends at 264 and throws. Any negative placement also
        // throws.
        if (-picture.Origin.X < 0 || -picture.Origin.Y < 0
            || -picture.Origin.X + picture.Size.X > Extent.X
            || -picture.Origin.Y + picture.Size.Y > Extent.Y)
        {
            throw new InvalidDataException(
                $"A {picture.Size.X}x{picture.Size.Y} picture placed at ({-picture.Origin.X}, {-picture.Origin.Y}) leaves the {Extent.X}x{Extent.Y} floor.");
        }
    }
}

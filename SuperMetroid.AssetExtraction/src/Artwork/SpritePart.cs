using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// A single part, in format-free terms: a screen position, a size, a character number, a flip, a palette and
/// a depth.
/// </summary>
[StateGraph]
public readonly partial record struct SpritePart(Offset16<ScreenPixels> Offset, bool Large, int Character, PictureFlip Flip, int Palette, ActorDepth Depth)
{
	/// <summary>
	/// The extreme positions a part can hold.
	/// </summary>
	public const int MinimumX = -256;

	/// <summary>
	/// These bounds are the signed nine-bit range for X and the signed eight-bit range for Y.
	/// </summary>
	public const int MaximumX = 255;
	public const int MinimumY = -128;
	public const int MaximumY = 127;
	/// <summary>
	/// Characters are unsigned nine-bit values and palettes three-bit values, both starting at
	/// zero.
	/// </summary>
	public const int MaximumCharacter = 511;
	public const int MaximumPalette = 7;

	public const int PlaneWidth = 512;

	public static SpritePart Create(Offset16<ScreenPixels> offset, bool large, int character, int palette, ActorDepth depth, PictureFlip flip = PictureFlip.None)
	{
		Ensure.BetweenInclusive(MinimumX, MaximumX, offset.X);
		Ensure.BetweenInclusive(MinimumY, MaximumY, offset.Y);
		Ensure.BetweenInclusive(0, MaximumCharacter, character);
		Ensure.BetweenInclusive(0, MaximumPalette, palette);
		// A numeric cast can produce a depth with no named value, so that is rejected here.
		if (!Enum.IsDefined(depth))
		{
			throw new ArgumentOutOfRangeException(nameof(depth));
		}

		// Only the horizontal and vertical bits may be set. Both together are allowed, and any
		// other bit throws.
		if (((int)flip & ~(int)(PictureFlip.Horizontal | PictureFlip.Vertical)) != 0)
		{
			throw new ArgumentOutOfRangeException(nameof(flip));
		}

		return new SpritePart(offset, large, character, flip, palette, depth);
	}

	/// <summary>
	/// The part sits at the origin and always uses the small size.
	/// </summary>
	public static SpritePart Single(int character, int palette, ActorDepth depth, PictureFlip flip = PictureFlip.None) =>
		Create(Offset16<ScreenPixels>.Zero, false, character, palette, depth, flip);

	/// <summary>
	/// Reflects a part about a horizontal axis for a picture <paramref name="height"/> high and flips it vertically.
	/// </summary>
	public SpritePart MirroredVertically(int height) => this with
	{
		Offset = Offset16<ScreenPixels>.Of(Offset.X, -Offset.Y - height),
		Flip = Flip ^ PictureFlip.Vertical
	};

	/// <summary>
	/// Each property tests one bit, so both are true for a part flipped both ways.
	/// </summary>
	public bool FlipsHorizontally => (Flip & PictureFlip.Horizontal) != 0;
	public bool FlipsVertically => (Flip & PictureFlip.Vertical) != 0;

	/// <summary>
	/// Places this part within a frame whose character numbers are taken from <paramref name="firstCharacter"/>.
	/// The palette is omitted when the frame inherits one.
	/// </summary>
	public SpriteFramePart ToFramePart(int firstCharacter, ScreenObjectSizes sizes, bool inheritPalette = false) =>
		new(Offset, Large ? sizes.Large : sizes.Small, Character - firstCharacter, Flip, inheritPalette ? null : Palette, Depth);
}

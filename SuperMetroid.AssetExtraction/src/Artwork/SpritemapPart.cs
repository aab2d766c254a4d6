/*
 * Converts a sprite-map entry, packed as an X word, a Y byte and an attribute word, to and from
 * the format-free SpritePart.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// A single part in its packed sprite-map form.
/// </summary>
[StateGraph]
public readonly partial record struct SpritemapPart(SnesSpritemapXWord X, SnesSpritemapYByte Y, SnesObjAttributeWord Attributes)
{
	/// <summary>
	/// The X word supplies both the signed X offset and the size flag.
	/// </summary>
	public SpritePart ToPart() =>
		new(Offset: Offset16<ScreenPixels>.Of(X.SignedOffset, Y.SignedOffset), Large: X.IsLarge, Character: Attributes.TileNumber, Flip: Attributes.FlipFlags, Palette: Attributes.PaletteIndex, Depth: Attributes.Depth);

	/// <summary>
	/// The offset X and size flag go into one word.
	/// </summary>
	public static SpritemapPart From(SpritePart part) => new(SnesSpritemapXWord.Create(part.Offset.X, part.Large), SnesSpritemapYByte.Create(part.Offset.Y), SnesObjAttributeWord.From(part));
}

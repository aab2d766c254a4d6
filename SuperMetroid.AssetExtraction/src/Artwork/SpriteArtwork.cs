/*
 * Holds a sheet of 32-byte sprite characters copied from the caller. It builds new sheets by
 * writing one sheet's bytes over a range of another's characters, and it reads one pixel's 4-bit
 * colour index from the bit planes.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// 4 bits-per-pixel sprite characters.
public sealed partial class SpriteArtwork : IStateGraphNode
{
	public const int CharacterByteCount = 32;
	public const int CharactersPerRow = 16;
	public const int CharacterPixels = 8;

	private readonly byte[] characters;

	public SpriteArtwork(SpriteArtworkId id, ReadOnlySpan<byte> characters)
	{
		// Empty input and partial trailing characters are rejected, so CharacterCount is exact and
		// at least one.
		if (characters.IsEmpty || characters.Length % CharacterByteCount is not 0)
			throw new ArgumentException(
				$"Sprite artwork {id} needs whole {CharacterByteCount}-byte characters; got {characters.Length} bytes.",
				nameof(characters));
		Id = id;
		this.characters = characters.ToArray();
	}

	public SpriteArtworkId Id { get; }
	public int CharacterCount => characters.Length / CharacterByteCount;
	public ReadOnlySpan<byte> Characters => characters;

	/// Draws the overlay onto a copy of the sheet, starting at the given character.
	public static SpriteArtwork Overlay(
		SpriteArtworkId id,
		SpriteArtwork baseSheet,
		SpriteArtwork overlay,
		int firstCharacter)
	{
		Ensure.NotNull(baseSheet, nameof(baseSheet));
		Ensure.NotNull(overlay, nameof(overlay));
		// Example: a 16-character base takes a 4-character overlay at 12, filling 12 to 15, but at
		// 13 it would run past the end.
		if (firstCharacter < 0 || firstCharacter + overlay.CharacterCount > baseSheet.CharacterCount)
			throw new ArgumentOutOfRangeException(
				nameof(firstCharacter),
				firstCharacter,
				$"Artwork {overlay.Id} does not fit in {baseSheet.Id} there.");
		var bytes = baseSheet.characters.ToArray();
		overlay.characters.CopyTo(bytes, firstCharacter * CharacterByteCount);
		return new SpriteArtwork(id, bytes);
	}

	/// <summary>
	/// The image's colour number at one pixel: byte 0 → 1, 1 → 2, 16 → 4, 17 → 8.
	/// </summary>
	public int ColorIndex(int character, Position16<CharacterPixels> pixel)
	{
		// Planes 0 and 1 of a row sit in bytes Y*2 and Y*2+1, and planes 2 and 3 sit sixteen bytes
		// later. Character 2, row 3 reads bytes 70, 71, 86 and 87, testing bit 7−X in each.
		var row = character * CharacterByteCount + pixel.Y * 2;
		var bit = 1 << (7 - pixel.X);
		return ((characters[row] & bit) is not 0 ? 1 : 0)
			| ((characters[row + 1] & bit) is not 0 ? 2 : 0)
			| ((characters[row + 16] & bit) is not 0 ? 4 : 0)
			| ((characters[row + 17] & bit) is not 0 ? 8 : 0);
	}
}

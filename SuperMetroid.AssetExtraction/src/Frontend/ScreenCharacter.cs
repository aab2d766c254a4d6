using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Frontend;

// One screen's characters, placed in runs from a tile number on. Where runs
// overlap, the one placed later wins.
internal sealed partial class ScreenCharacters
{
	internal ScreenCharacters(TileInkDepth depth) => Depth = depth;

	internal TileInkDepth Depth { get; }

	// A four-bit character takes 32 bytes, a two-bit one 16.
	internal int CharacterBytes =>
		Depth == TileInkDepth.SixteenColours ? 32 : 16;

	// The colours the characters are read with, by their depth.
	internal SpriteImageColours Colours => Depth switch
	{
		TileInkDepth.SixteenColours => SpriteImageColours.Background,
		_ => SpriteImageColours.TwoBppBackground,
	};

	/// <summary>
	/// This returns the same instance so that placements chain. The bytes are stored without a
	/// copy.
	/// </summary>
	internal ScreenCharacters Place(int firstTile, ReadOnlyMemory<byte> characters)
	{
		// A negative first tile is refused.
		Ensure.AtLeastZero(firstTile);
		// An empty run is refused, and so is a partial character. For example, 40 bytes at four
		// bits would leave 8 bytes over.
		if (characters.IsEmpty ||
		    characters.Length % CharacterBytes != 0)
		{
			throw new InvalidDataException(
				$"{characters.Length} bytes are not whole {Depth} characters.");
		}
		runs.Add(new ScreenCharacterRun(firstTile, characters));
		return this;
	}

	internal bool TryCharacter(int tile, out ReadOnlySpan<byte> character)
	{
		// The search walks back from the last run placed, so where runs overlap, the later one is
		// found first.
		for (int run = runs.Count - 1; run >= 0; run--)
		{
			ScreenCharacterRun placed = runs[run];
			// The character's number within the run.
			int index = tile - placed.FirstTile;
			// A 64-byte four-bit run from tile 0x300 covers 0x300 and 0x301. Tile 0x302 falls
			// through to earlier runs.
			if (index >= 0 &&
			    index < placed.Characters.Length / CharacterBytes)
			{
				character = placed.Characters.Span
					.Slice(index * CharacterBytes, CharacterBytes);
				return true;
			}
		}
		// When no run covers the tile, the span is empty and only the false result says so.
		character = default;
		return false;
	}

	private readonly List<ScreenCharacterRun> runs = [];
}

// One run of a screen's characters, numbered from a tile on.
[StateGraph(RestoreOrder = 1)]
internal readonly partial record struct ScreenCharacterRun(
	int FirstTile, ReadOnlyMemory<byte> Characters);

// A screen's colours out of its own palettes: the Title screen, the Ending screens
// and the intro's flight screen.
internal static partial class ScreenPaletteColours
{
	// The Title screen's background palette, all of it.
	internal static ReadOnlySpan<RgbColor> TitleColours(TitlePalettePresentation palette)
	{
		Ensure.NotNull(palette);
		return palette.Colours.AsSpan();
	}

	// A whole ending screen's palette's colours; a palette that is not a whole
	// screen's is refused.
	internal static ReadOnlySpan<RgbColor> EndingColours(
		EndingPaletteSet palettes, EndingPaletteId palette)
	{
		EndingPalette value = Ensure.NotNull(palettes)[palette];
		// A partial palette is refused instead of being returned as part of a screen's colours.
		if (!value.IsScreen)
			throw new ArgumentOutOfRangeException(nameof(palette), palette,
				"Not a whole ending screen's colours.");
		return value.Colours.AsSpan();
	}

	// The flight screen's colours: the intro's own flight palette.
	internal static ReadOnlySpan<RgbColor> FlightColours(
		SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.ImportIntroCinematicArtwork intro)
		=> intro.FlightPalette.Colours.AsSpan();
}

using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Title;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Frontend.Title.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend;

/// <summary>
/// The title screen's sprite sheet. It holds the title sprites' frames from
/// its objects page and the letters the title cards type. The glyphs are
/// offset by the cards' typed scroll.
/// </summary>
///
/// <remarks>
/// The gradient does not live on this sheet. It is decoded by
/// `TitleGradientDecoder`. The sheet is the objects and the text.
/// </remarks>
internal static partial class TitleSheetComposer
{
	/// <summary>
	/// The sheet for a map presentation's title graphics, title palette and
	/// room palette FX.
	/// </summary>
	internal static SpriteSheetSources Sources(ImportAreaMapPresentation maps)
	{
		ImportAreaMapPresentation m = Ensure.NotNull(maps, nameof(maps));
		return Sources(m.TitleGraphics, m.TitlePalette, m.RoomPaletteFx);
	}

	/// <summary>
	/// The colourings in the order their shades are written.
	/// `TitleSheetInks.SpriteSet` gives each colouring its row.
	/// </summary>
	private static readonly IReadOnlyList<TitleSpriteColouring> Colourings = Ensure.EveryMemberOnce(
		[
			TitleSpriteColouring.Text,
			TitleSpriteColouring.Logo,
			TitleSpriteColouring.Copyright,
		]);

	/// <summary>Every frame the source names, in the order they are written.</summary>
	internal static IEnumerable<string> FrameNames() =>
		TitleGraphicsFormat.Sprites.Select(TitleSpriteDefinitions.FrameName)
			.Concat(TitleGraphicsFormat.Typings.Select(TitleSpriteDefinitions.LetterFrameName));

	/// <summary>
	/// Frames are added title sprites first, then each card's letters in card order. A letter whose
	/// glyphs leave no parts is listed in EmptyFrameNames instead of frames, so every letter is
	/// still named.
	/// </summary>
	internal static SpriteSheetSources Sources(
		TitleGraphicsCharacters graphics,
		TitlePalettePresentation palette,
		IPaletteFxColorSource paletteFx)
	{
		TitleGraphicsCharacters characters = Ensure.NotNull(graphics, nameof(graphics));
		Ensure.NotNull(palette, nameof(palette));
		Ensure.NotNull(paletteFx, nameof(paletteFx));

		List<SheetFrameSource> frames = [];

		// Letters whose glyphs leave no parts are named but not drawn.
		List<string> emptyFrames = [];

		foreach (TitleSprite sprite in TitleGraphicsFormat.Sprites)
		{
			string name = TitleSpriteDefinitions.FrameName(sprite);
			frames.Add(new SheetFrameSource(
				name,
				characters.Frame(sprite, name),
				characters.ObjectPage,
				TitleSheetInks.SpriteSet(TitleSpriteColourings.Of(sprite))));
		}

		foreach (TitleCardDefinition card in TitleCards.All)
		{
			// The card's typings.
			IReadOnlyList<TitleCardTyping> typings = TitleCards.Typings(card);

			// The glyphs go through `TypedTextGlyphs` with the typed scroll,
			// all of a card's typings together.
			string text = card.Card.ToString();
			List<SpriteFrame> typed = [];
			// The typings are framed together because TypedTextGlyphs takes the whole card's text
			// at once. It returns one part list per frame in this list's order.
			typed.AddRange(typings.Select(typed => characters.Frame(typed, TitleSpriteDefinitions.LetterFrameName(typed))));

			SpriteFramePart[][] parts = TypedTextGlyphs.Of(
				text,
				typed,
				Offset16<ScreenPixels>.Of(
					TitleCardDefinitions.TypedScroll.X,
					TitleCardDefinitions.TypedScroll.Y));

			// parts[i] belongs to typings[i], so its frame name and colouring come from that
			// typing.
			for (int i = 0; i < parts.Length; i++)
			{
				string name = TitleSpriteDefinitions.LetterFrameName(typings[i]);
				if (parts[i].Length == 0) emptyFrames.Add(name);
				else frames.Add(new(
					name,
					new SpriteFrame(name, [.. parts[i]]),
					characters.ObjectPage,
					TitleSheetInks.SpriteSet(TitleSpriteColourings.Of(typings[i]))));
			}
		}

		// The sheet's colours are the palette's upper half, from colour 128.
		ImmutableArray<RgbColor> fxColours = palette.Colours;
		// Objects draw from CGRAM colours 128 to 255. With a 256-colour palette this leaves 128
		// colours, eight rows of sixteen, and sheet colour 0 is palette colour 128.
		RgbColor[] colours = fxColours.AsSpan()[128..].ToArray();

		List<SheetShade> shades = [];

		// The sprite sets the title draws in, sixteen colours each. Their
		// rows are `TitleSheetInks`' constants.
		foreach (TitleSpriteColouring colouring in Colourings)
		{
			int row = TitleSheetInks.SpriteSet(colouring);
			// A row's shade covers sheet colours row*16 to row*16+15. Row 2, for example, covers
			// 32 to 47. A row past the copied colours makes the span throw.
			shades.Add(SheetShade.DrawnRun(TitleShades.Drawn(colouring), row * 16, colours.AsSpan(row * 16, 16), row));
		}

		// The copyright row's two restored colours.
		int copyright = TitleSheetInks.SpriteSet(TitleSpriteColouring.Copyright) * 16;
		shades.Add(SheetShade.Of(
			TitleShades.RestoredCopyright,
			[
				KeyValuePair.Create(copyright + 9, palette.SkipCopyrightWhite),
				KeyValuePair.Create(copyright + 10, palette.SkipCopyrightTint),
			]));

		// The screen fades, each through the palette FX.
		foreach (ColourEffectColours fade in TitleSheetInks.Fades)
		{
			// Each fade adds the shades of both screen fade effects, ScreenFadeTwo before
			// ScreenFade.
			shades.AddRange(PaletteFxScreenShades.Of(
				[
					ColourEffectId.ScreenFadeTwo,
					ColourEffectId.ScreenFade,
				],
				fade,
				TitleSheetInks.Fade(fade),
				paletteFx));
		}

		return new(
			frames,
			colours,
			ObjectSelectionCodec.Sizes(3),
			0,
			true,
			Blank: emptyFrames)
		{
			Shades = shades,
		};
	}
}

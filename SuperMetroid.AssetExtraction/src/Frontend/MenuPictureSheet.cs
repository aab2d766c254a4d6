using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend;

// The Game Over page, the Game Options screens and the File Select screens, as one
// sheet drawn from one set of characters over the File Select palette.
internal static partial class MenuPictureSheet
{
	// The page first, then the Options screens, then the File Select screens; the
	// order is the one FrameNames gives.
	internal static IReadOnlyList<ScreenPictureSubject> Subjects(ImportAreaMapPresentation maps)
	{
		Ensure.NotNull(maps);
		List<ScreenPictureSubject> subjects = [maps.GameOverSource.PageSubject()];
		subjects.AddRange(maps.GameOptions.Subjects());
		subjects.AddRange(maps.FileSelect.Subjects());
		return [.. subjects];
	}

	// The world map's foreground characters from tile 0, then the map's own
	// characters from tile 0x300.
	internal static ScreenCharacters Characters(ImportAreaMapPresentation maps)
	{
		Ensure.NotNull(maps);
		// Both are read sixteen colours to a tile.
		int extrasBytes = 0x2000;
		// Runs placed later win, so the map's characters override any foreground character
		// numbered 0x300 or higher.
		return new ScreenCharacters(TileInkDepth.SixteenColours)
			.Place(0, maps.WorldCharacters.ForegroundCharacters())
			.Place(0x300, maps.Characters.Map.Characters.Slice(0, extrasBytes).ToArray());
	}

	internal static ComposedSpriteSheet Compose(ImportAreaMapPresentation maps)
	{
		IReadOnlyList<ScreenPictureSubject> subjects = Subjects(maps);
		// The pictures must be the frames the sheet is named by, in the same order.
		if (!subjects.Select(subject => subject.Name).SequenceEqual(FrameNames()))
		{
			throw new InvalidDataException(
				"The menus' sheet's pictures are not the frames the game names it by.");
		}
		// The File Select palette colours every picture, including the Game Over page and the
		// Options screens.
		return ScreenPictureSheetComposer.Compose(
			subjects,
			Characters(maps),
			maps.Palettes.FileSelect);
	}

	internal static IEnumerable<string> FrameNames()
	{
		// This must add names in the same order that Subjects adds pictures, or Compose refuses
		// the sheet.
		List<string> names = ["GameOver.Page"];
		names.AddRange(GameOptionsSourcePresentation.SubjectNames());
		names.AddRange(FileSelectSourcePresentation.SubjectNames());
		return [.. names];
	}
}

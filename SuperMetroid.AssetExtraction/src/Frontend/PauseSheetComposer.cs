using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend;

// The Pause screen's selectors and reserve-tank pieces, as one sprite sheet, read
// from the sprite page's artwork over the sprite half of the Pause palette.
internal static partial class PauseSheetComposer
{
	/// <summary>
	/// The Pause palette's colours from index 128 on are its sprite half.
	/// </summary>
	private const int SpriteColours = 128;

	/// <summary>
	/// The selectors and reserve tanks come from the same maps that supply the artwork and palette.
	/// </summary>
	internal static SpriteSheetSources Sources(ImportAreaMapPresentation maps) =>
		Sources(
			Ensure.NotNull(maps).PauseSelectors,
			maps.PauseReserveTanks,
			maps);

	// One screen's selectors and reserve pieces over its artwork and its objects
	// palette.
	internal static SpriteSheetSources Sources(
		PauseSelectorSourcePresentation selectors,
		PauseReserveTankSourcePresentation tanks,
		ImportAreaMapPresentation maps)
	{
		Ensure.NotNull(selectors);
		Ensure.NotNull(tanks);
		Ensure.NotNull(maps);
		SpriteArtwork artwork = maps.Sprites.Page;

		// The selectors' frames first, then the reserve tank's.
		List<SheetFrameSource> frames = [.. selectors.FrameNames.Select(frame =>
		{
			// The same sheet name goes into both the frame source and the frame it wraps.
			string name = PauseSelectorAnchors.SheetFrameName(frame);
			return new SheetFrameSource(
				name, selectors.Frame(frame, name), artwork, Palette: selectors.SpriteSet);
		})];
		frames.AddRange(PauseReserveTankParts.Frames().Select(
			frame =>
			{
				// Reserve-tank parts are looked up by Id but named by Name.
				string name = PauseReserveTankParts.SheetFrameName(frame.Name);
				return new SheetFrameSource(
					name,
					tanks.ToFrame(frame.Id, name),
					artwork,
					Palette: tanks.SpriteSet);
			}));

		// ToArray gives the sheet its own array of the sprite colours. The sizes come from object
		// selection 1.
		return new SpriteSheetSources(
			frames,
			maps.Palettes.Pause.Slice(SpriteColours).ToArray(),
			ObjectSelectionCodec.Sizes(PauseSheetDefinitions.ObjectSelection));
	}

	/// <summary>
	/// This must list names in the order Sources builds frames, selectors first and then the
	/// reserve-tank parts. It reads the installed game's selectors rather than an import.
	/// </summary>
	internal static IEnumerable<string> FrameNames(InstalledAreaMapPresentation maps) =>
		PauseSelectorSourcePresentation.FrameNamesOf(Ensure.NotNull(maps).Game.PauseSelectors)
			.Select(PauseSelectorAnchors.SheetFrameName)
			.Concat(PauseReserveTankParts.Frames()
				.Select(frame => PauseReserveTankParts.SheetFrameName(frame.Name)));
}

// Which object-size selection a Pause sheet's codec reads with.
internal static partial class PauseSheetDefinitions
{
	internal const byte ObjectSelection = 1;
}

using SuperMetroid.AssetExtraction.Areas.Escape;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain;
using SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Ridley;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;
using SuperMetroid.AssetExtraction.Frontend.FileSelect;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;
using SuperMetroid.AssetExtraction.Frontend.GameOver;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Options;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>Complete selected import graph needed to publish a map.</summary>
public sealed partial class ImportAreaMapPresentation : InstalledAreaMapPresentation {

	/// <summary>
	/// Every piece is checked when the bundle is built, so rendering and publishing can read any
	/// property without a null check. The base receives game before any of these checks run, so
	/// game gets no check here.
	/// </summary>
	internal ImportAreaMapPresentation(
		InstalledScreenContent game,
		ImportPresentationCharacters characters,
		ImportPresentationColours colours,
		ImportPresentationDocuments documents) : base(game) {
		// Documents is checked before any of its members is read. Each member check passes a
		// dotted path as the name, for example "documents.StaffCredits", so a failure points at
		// the exact missing piece.
		Ensure.NotNull(documents, nameof(documents));
		StaffCredits = Ensure.NotNull(documents.StaffCredits, nameof(documents)+"."+nameof(documents.StaffCredits));
		FileSelect = Ensure.NotNull(documents.FileSelect, nameof(documents)+"."+nameof(documents.FileSelect));
		Pause = Ensure.NotNull(documents.Pause, nameof(documents)+"."+nameof(documents.Pause));
		RoomFxPages = Ensure.NotNull(documents.RoomFxPages, nameof(documents)+"."+nameof(documents.RoomFxPages));
		Messages = Ensure.NotNull(documents.Messages, nameof(documents)+"."+nameof(documents.Messages));
		GameplayHud = Ensure.NotNull(documents.GameplayHud, nameof(documents)+"."+nameof(documents.GameplayHud));
		Screens = Ensure.NotNull(documents.Screens, nameof(documents)+"."+nameof(documents.Screens));
		// Menus is held only long enough to lift out its five members and is not stored. It has to
		// pass its own check before any of those members is read.
		var menus = Ensure.NotNull(documents.Menus, nameof(documents)+"."+nameof(documents.Menus));
		// The name passed here has three parts, for example "documents.Menus.PauseSelectors",
		// because the value sits one level down inside Menus.
		PauseSelectors = Ensure.NotNull(menus.PauseSelectors, nameof(documents)+"."+nameof(documents.Menus)+"."+nameof(menus.PauseSelectors));
		PauseReserveTanks = Ensure.NotNull(menus.PauseReserveTanks, nameof(documents)+"."+nameof(documents.Menus)+"."+nameof(menus.PauseReserveTanks));
		// The property is named GameOverSource, but the name passed to the check follows the
		// source member, menus.GameOver.
		GameOverSource = Ensure.NotNull(menus.GameOver, nameof(documents)+"."+nameof(documents.Menus)+"."+nameof(menus.GameOver));
		GameOptions = Ensure.NotNull(menus.GameOptions, nameof(documents)+"."+nameof(documents.Menus)+"."+nameof(menus.GameOptions));
		// The property is named EndingTextPresentation, but the name passed to the check follows
		// the source member, menus.EndingText.
		EndingTextPresentation = Ensure.NotNull(menus.EndingText, nameof(documents)+"."+nameof(documents.Menus)+"."+nameof(menus.EndingText));
		// Characters is checked only after every documents member. If both are missing, the
		// documents failure is the one reported.
		Ensure.NotNull(characters, nameof(characters));
		Characters = Ensure.NotNull(characters.Characters, nameof(characters)+"."+nameof(characters.Characters));
		Sprites = Ensure.NotNull(characters.Sprites, nameof(characters)+"."+nameof(characters.Sprites));
		EscapeTimerTiles = Ensure.NotNull(characters.EscapeTimerTiles, nameof(characters)+"."+nameof(characters.EscapeTimerTiles));
		BlockAnimationAtlas = Ensure.NotNull(characters.BlockAnimationAtlas, nameof(characters)+"."+nameof(characters.BlockAnimationAtlas));
		WorldCharacters = Ensure.NotNull(characters.WorldCharacters, nameof(characters)+"."+nameof(characters.WorldCharacters));
		IntroFont = Ensure.NotNull(characters.IntroFont, nameof(characters)+"."+nameof(characters.IntroFont));
		EndingFont = Ensure.NotNull(characters.EndingFont, nameof(characters)+"."+nameof(characters.EndingFont));
		TitleGraphics = Ensure.NotNull(characters.TitleGraphics, nameof(characters)+"."+nameof(characters.TitleGraphics));
		// Colours are checked last, so a missing colour table is reported only once every document
		// and character piece is present.
		Ensure.NotNull(colours, nameof(colours));
		SamusColours = Ensure.NotNull(colours.SamusColours, nameof(colours)+"."+nameof(colours.SamusColours));
		TitlePalette = Ensure.NotNull(colours.TitlePalette, nameof(colours)+"."+nameof(colours.TitlePalette));
		Palettes = Ensure.NotNull(colours.Palettes, nameof(colours)+"."+nameof(colours.Palettes));
		CeresRidleyColors = Ensure.NotNull(colours.CeresRidleyColors, nameof(colours)+"."+nameof(colours.CeresRidleyColors));
		CeresRidleyFloorColors = Ensure.NotNull(colours.CeresRidleyFloorColors, nameof(colours)+"."+nameof(colours.CeresRidleyFloorColors));
		MotherBrainHealthPalette = Ensure.NotNull(colours.MotherBrainHealthPalette, nameof(colours)+"."+nameof(colours.MotherBrainHealthPalette));
		MotherBrainRoomColors = Ensure.NotNull(colours.MotherBrainRoomColors, nameof(colours)+"."+nameof(colours.MotherBrainRoomColors));
		RoomFxPaletteBlends = Ensure.NotNull(colours.RoomFxPaletteBlends, nameof(colours)+"."+nameof(colours.RoomFxPaletteBlends));
		RoomPaletteFx = Ensure.NotNull(colours.RoomPaletteFx, nameof(colours)+"."+nameof(colours.RoomPaletteFx));
		// The property is named MotherBrainRainbowColours, but the source member is
		// MotherBrainRainbow. The name passed to the check follows the source member, so a failure
		// says "colours.MotherBrainRainbow".
		MotherBrainRainbowColours = Ensure.NotNull(colours.MotherBrainRainbow, nameof(colours)+"."+nameof(colours.MotherBrainRainbow));
		HighlightColours = Ensure.NotNull(colours.HighlightColours, nameof(colours)+"."+nameof(colours.HighlightColours));
		}

	/// <summary>Gets the actual installed ending-credits graph used by scrolling text and the arranged credits renderer.</summary>
	public CreditsPresentation StaffCredits { get; }
	/// <summary>Gets the actual installed map-highlight colour-cycle graph passed straight to map atlas rendering.</summary>
	public MapPaletteCycle HighlightColours { get; }

	/// <summary>Gets the actual installed file-select source graph used by the native file-select scene and its title/mode glyph pages.</summary>
	public FileSelectSourcePresentation FileSelect { get; }

	/// <summary>Gets the actual installed pause-screen graph, including its arranged layout, selectors, bars, reserve-tank animation and source palettes.</summary>
	public PauseScreenArtwork Pause { get; }

	/// <summary>Gets the actual installed room-FX BG3 page graphs.</summary>
	public RoomFxLayer3Pages RoomFxPages { get; }

	/// <summary>Gets the actual installed gameplay-message target and page graphs; every visible phrase/digit is composed from these character art objects.</summary>
	public GameplayMessageArtwork Messages { get; }

	/// <summary>Gets the actual installed normal gameplay HUD graph, including its full-resolution HUD background and numeric/icon atlas.</summary>
	public GameplayHudArtwork GameplayHud { get; }
	/// <summary>Gets the installed authored map-screen graph from which each displayed screen is arranged.</summary>
	public MapScreenPresentation Screens { get; }

	/// <summary>Gets the actual installed source-file graph for the pause-screen selectors.</summary>
	public PauseSelectorSourcePresentation PauseSelectors { get; }

	/// <summary>Gets the actual installed source-file graph for the reserve-tank meter's underlying collection tiles; the blinking fill is still composed by <see cref="PauseScreenArtwork"/>.</summary>
	public PauseReserveTankSourcePresentation PauseReserveTanks { get; }

	/// <summary>Gets the actual installed source-file graph for the Game Over menu tiles, strip/word geometry and menu palette.</summary>
	public GameOverSourcePresentation GameOverSource { get; }

	/// <summary>Gets the actual installed source-file graph for the Game Option menu palette, word glyphs and meter strips.</summary>
	public GameOptionsSourcePresentation GameOptions { get; }

	/// <summary>Gets the actual source-file graph for the authored ending text graphic.</summary>
	public EndingTextPresentation EndingTextPresentation { get; }

	/// <summary>Gets the actual extracted character art used for map rendering.</summary>
	public MapCharacterArtwork Characters { get; }

	/// <summary>Gets frame-resolved original Samus OAM parts used by native map sprite arrangement.</summary>
	public MapSpriteArtwork Sprites { get; }

	/// <summary>Gets the ESCAPE timer tile bitmaps and layouts.</summary>
	public EscapeTimerCharacters EscapeTimerTiles { get; }
	/// <summary>
	/// Taken from characters.BlockAnimationAtlas. Like every property here it is get-only, set once
	/// by the constructor and non-null afterwards.
	/// </summary>
	public RoomFxBlockAnimationAtlas BlockAnimationAtlas { get; }

	/// <summary>Gets the extracted selectable-area object/tile descriptions necessary to render the whole state.</summary>
	public WorldMapCharacters WorldCharacters { get; }

	/// <summary>Gets the extracted intro font characters.</summary>
	public IntroFontCharacters IntroFont { get; }
	/// <summary>
	/// Taken from characters.EndingFont. This is separate from the ending text graphic, which comes
	/// from documents.Menus.
	/// </summary>
	public EndingFontCharacters EndingFont { get; }
	/// <summary>
	/// Taken from characters.TitleGraphics. The matching title palette comes from the colours
	/// bundle.
	/// </summary>
	public TitleGraphicsCharacters TitleGraphics { get; }
	/// <summary>
	/// Taken from colours.MotherBrainRainbow. The property name differs from that member.
	/// </summary>
	public InstalledMotherBrainRainbowPalette MotherBrainRainbowColours { get; }
	/// <summary>
	/// Taken from the colours bundle, not from documents with the other room-FX pages.
	/// </summary>
	public RoomPaletteFxPresentation RoomPaletteFx { get; }

	/// <summary>Gets the actual source-file graph for the Mother Brain health palette set.</summary>
	public MotherBrainHealthPalettePresentation MotherBrainHealthPalette { get; }

	/// <summary>Gets the actual source-file graph for the Mother Brain room colour rows.</summary>
	public MotherBrainRoomColorPresentation MotherBrainRoomColors { get; }

	/// <summary>Gets the actual source-file graph for the room-FX palette blend ink tables.</summary>
	public RoomFxBlendInks RoomFxPaletteBlends { get; }
	/// <summary>
	/// Taken from colours.CeresRidleyColors. It is checked before the floor colour catalog.
	/// </summary>
	public CeresRidleyColorCatalog CeresRidleyColors { get; }

	/// <summary>Gets the actual source-file catalog for the Ceres Ridley floor colours.</summary>
	public CeresRidleyFloorColorCatalog CeresRidleyFloorColors { get; }
	/// <summary>
	/// Taken from colours.Palettes and checked third among the colour pieces, after SamusColours
	/// and TitlePalette.
	/// </summary>
	public MapStaticPalettes Palettes { get; }

	/// <summary>Gets the extracted title/logo colour and scroll-window catalog.</summary>
	public TitlePalettePresentation TitlePalette { get; }

	/// <summary>Gets the actual map-specific Samus colour word tables.</summary>
	public SamusMapColourTables SamusColours { get; }
}

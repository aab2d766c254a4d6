/*
 * Routes a fully qualified type name to that type's static __StateRegister routine and hands it
 * the caller's IStateGraphRegistry. DeclaredIn38 is one private piece of the partial
 * GeneratedStateGraph class. It knows only the 46 names in its switch, and its bool result tells
 * the caller whether the name was one of them. A matching name causes exactly one registration
 * call and then returns true. Any other name, including null, falls to the default case and
 * returns false without touching the registry.
 */
namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
	/// <summary>
	/// The result reports only whether name matched a case, not whether the called routine
	/// registered anything, because each __StateRegister returns void. A false result means nothing
	/// was called and the registry was left as it was. The same registry object is passed unchanged
	/// to whichever routine is chosen. This method keeps no record of earlier calls, so calling it
	/// twice with one name runs the same routine twice.
	/// </summary>
	private static bool DeclaredIn38( string name, SuperMetroid.Core.IStateGraphRegistry __registry )
	{
		// Matching is exact, ordinal and case-sensitive on the whole string.
		// "SuperMetroid.AssetExtraction.Artwork.ColourRun" selects ColourRun, but "ColourRun"
		// alone, different letter case, or a trailing space all fall to default. C# forbids
		// duplicate case labels, so each name maps to only one routine, and the order of the cases
		// has no effect on which one runs.
		switch ( name )
		{
			// Worked example: name
			// "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorShotDefinitions" runs
			// CeresFloorShotDefinitions.__StateRegister(__registry) once. The method then returns
			// true straight away, and no later case is examined.
			case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorShotDefinitions":
				SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorShotDefinitions.__StateRegister( __registry );
				// If the registration call throws, the exception leaves this method before the
				// return, so the caller never sees true for a registration that failed partway.
				return true;
			case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerPresentationFile":
				SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerPresentationFile.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Areas.Tourian.Artwork.TourianStatueColorFormat":
				SuperMetroid.AssetExtraction.Areas.Tourian.Artwork.TourianStatueColorFormat.__StateRegister( __registry );
				return true;
			// The Artwork entries sit one namespace level above the per-area and per-boss Artwork
			// namespaces. A type must therefore be looked up by the exact path in its label, not
			// by its short name.
			case "SuperMetroid.AssetExtraction.Artwork.ColourRun":
				SuperMetroid.AssetExtraction.Artwork.ColourRun.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Artwork.CompiledSpritePart":
				SuperMetroid.AssetExtraction.Artwork.CompiledSpritePart.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Artwork.PictureStoreWriter":
				SuperMetroid.AssetExtraction.Artwork.PictureStoreWriter.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Artwork.SheetPictureShade":
				SuperMetroid.AssetExtraction.Artwork.SheetPictureShade.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Artwork.SmallObjectKey":
				SuperMetroid.AssetExtraction.Artwork.SmallObjectKey.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Assets.StandardObjectArtworkFormat":
				SuperMetroid.AssetExtraction.Assets.StandardObjectArtworkFormat.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidColorFormat":
				SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidColorFormat.__StateRegister( __registry );
				return true;
			// The Artwork sub-namespace is part of the key. MotherBrainSpecialSheetPlacement sits
			// under Bosses.MotherBrain.Artwork, while the next two sit directly in
			// Bosses.MotherBrain, so each needs its own full path to match.
			case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSheetPlacement":
				SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSheetPlacement.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidCutsceneColorFile":
				SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidCutsceneColorFile.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.ZebetiteColorFile":
				SuperMetroid.AssetExtraction.Bosses.MotherBrain.ZebetiteColorFile.__StateRegister( __registry );
				return true;
			// DraygonColorDocument, KraidHeadTilemapDocument and TorizoPaletteColours are directly
			// in Bosses, not in per-boss sub-namespaces. Their keys are therefore one segment
			// shorter than the Kraid and MotherBrain entries above.
			case "SuperMetroid.AssetExtraction.Bosses.DraygonColorDocument":
				SuperMetroid.AssetExtraction.Bosses.DraygonColorDocument.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Bosses.KraidHeadTilemapDocument":
				SuperMetroid.AssetExtraction.Bosses.KraidHeadTilemapDocument.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Bosses.TorizoPaletteColours":
				SuperMetroid.AssetExtraction.Bosses.TorizoPaletteColours.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawners":
				SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawners.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Enemies.BossSourceArtwork":
				SuperMetroid.AssetExtraction.Enemies.BossSourceArtwork.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingTilemapCell":
				SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingTilemapCell.__StateRegister( __registry );
				return true;
			// Names in the Frontend branch carry the deepest paths here, up to six segments after
			// the root. A typo in any segment makes the lookup return false rather than fail
			// loudly.
			case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionActorLayoutFile":
				SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionActorLayoutFile.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightSpriteDocument":
				SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightSpriteDocument.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCompletionTextSpriteDocument":
				SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCompletionTextSpriteDocument.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingExplosionMapTransfer":
				SuperMetroid.AssetExtraction.Frontend.Ending.EndingExplosionMapTransfer.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingSceneActors":
				SuperMetroid.AssetExtraction.Frontend.Ending.EndingSceneActors.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCaretSpriteDefinitions":
				SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCaretSpriteDefinitions.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicPalette":
				SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicPalette.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainSpriteFormat":
				SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainSpriteFormat.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNarrationPage":
				SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNarrationPage.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroBackdrops":
				SuperMetroid.AssetExtraction.Frontend.Intro.IntroBackdrops.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.Map.MapHighlightTimingFile":
				SuperMetroid.AssetExtraction.Frontend.Map.MapHighlightTimingFile.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.Map.WorldMapLabelFile":
				SuperMetroid.AssetExtraction.Frontend.Map.WorldMapLabelFile.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveLabelVisual":
				SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveLabelVisual.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleGraphicsFormat":
				SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleGraphicsFormat.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Fx.PaletteFx.CinematicGlowPaletteFxColorDefinitions":
				SuperMetroid.AssetExtraction.Fx.PaletteFx.CinematicGlowPaletteFxColorDefinitions.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Hud.GameplayMessageTitleDefinitions":
				SuperMetroid.AssetExtraction.Hud.GameplayMessageTitleDefinitions.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundArtwork":
				SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundArtwork.__StateRegister( __registry );
				return true;
			// Adding or removing a type here only changes which names this method recognises. The
			// called routine itself decides what goes into the registry.
			case "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapExtractor":
				SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapExtractor.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Rooms.RoomBlockUploads":
				SuperMetroid.AssetExtraction.Rooms.RoomBlockUploads.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Rooms.RoomCharacterSheetFiles":
				SuperMetroid.AssetExtraction.Rooms.RoomCharacterSheetFiles.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Rooms.RoomObjectMotherBrainFakeDeathVisualFiles":
				SuperMetroid.AssetExtraction.Rooms.RoomObjectMotherBrainFakeDeathVisualFiles.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Rooms.RoomObjectPresentationIdentity":
				SuperMetroid.AssetExtraction.Rooms.RoomObjectPresentationIdentity.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Rooms.RoomPresentationIdentity":
				SuperMetroid.AssetExtraction.Rooms.RoomPresentationIdentity.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Samus.Artwork.SamusHurtColorFormat":
				SuperMetroid.AssetExtraction.Samus.Artwork.SamusHurtColorFormat.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Samus.SamusAnimationProgramLayout":
				SuperMetroid.AssetExtraction.Samus.SamusAnimationProgramLayout.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverFrameCodec":
				SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverFrameCodec.__StateRegister( __registry );
				return true;
			case "SuperMetroid.AssetExtraction.Samus.SamusSuitListLayout":
				SuperMetroid.AssetExtraction.Samus.SamusSuitListLayout.__StateRegister( __registry );
				return true;
			// A null name also lands here, since a null string matches no constant label. Nothing
			// is called and the registry is left untouched.
			default: return false;
		}
	}
}

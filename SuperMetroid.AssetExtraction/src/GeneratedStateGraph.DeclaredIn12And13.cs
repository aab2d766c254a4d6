/*
 * Maps a namespace-qualified type name to the call that registers that type with an
 * IStateGraphRegistry. Each of the two partial-class lookup methods holds its own set of names,
 * and neither calls the other. A matched name causes one of two kinds of registration. For a class
 * or struct, the type's own static __StateRegister is called. For an enum, the registry's generic
 * Enum method is called with a StateGraphName. The method then returns true, and an unmatched name
 * returns false with the registry left untouched.
 */
namespace SuperMetroid.AssetExtraction;

using SuperMetroid.Core;
using System.Collections.Immutable;

public static partial class GeneratedStateGraph {
    /// <summary>
    /// Registers the type whose full name is given and reports whether this method knew that name.
    /// The result is found by matching the whole string against the case labels. A name that
    /// differs only in letter case, has an assembly suffix, or uses generic or array notation
    /// matches nothing and yields false. A null name also falls through to default, because a null
    /// string never equals a constant case label.
    /// </summary>
    private static bool DeclaredIn12(string name, IStateGraphRegistry __registry) {
        // C# compares a switch over string values ordinally and exactly. The labels here use dots
        // between namespace parts, so the caller must supply names in that same form. Case label
        // order has no effect on which branch runs. Declaring the same string twice in one switch
        // is a compile error, so a name can appear only once per method.
        switch (name) {
            // Each class or struct branch passes the same registry instance through to the matched
            // type's static __StateRegister and returns true only after that call finishes. If
            // __StateRegister throws, the exception leaves this method and no boolean is returned.
            // The global:: prefix resolves the name from the root namespace, so a nested namespace
            // or type with a colliding name inside SuperMetroid.AssetExtraction cannot capture it.
            case "SuperMetroid.AssetExtraction.Artwork.InstalledColourSubstitutionDocument": global::SuperMetroid.AssetExtraction.Artwork.InstalledColourSubstitutionDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.SnesBgTilemapWord": global::SuperMetroid.AssetExtraction.Artwork.SnesBgTilemapWord.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteVisualPart": global::SuperMetroid.AssetExtraction.Artwork.SpriteVisualPart.__StateRegister(__registry); return true;
            // Audio.Synthesis names sit beside plain Audio names as separate labels. A key is
            // matched only as a whole string, so a prefix relationship between two namespaces
            // never causes one label to catch the other's types.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackEnd": global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackEnd.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDriverDefinitions": global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDriverDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.AudioAssetCatalogDefinitions": global::SuperMetroid.AssetExtraction.Audio.AudioAssetCatalogDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBodyBg2FrameDefinitions": global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBodyBg2FrameDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.NorfairRidleyColorDocument": global::SuperMetroid.AssetExtraction.Bosses.Ridley.NorfairRidleyColorDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.BossBodyPictureContent": global::SuperMetroid.AssetExtraction.Bosses.BossBodyPictureContent.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.BotwoonColorDocument": global::SuperMetroid.AssetExtraction.Bosses.BotwoonColorDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.MenuAnimationSourceDefinitions": global::SuperMetroid.AssetExtraction.CartridgeTables.MenuAnimationSourceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListEntryDefinitions": global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListEntryDefinitions.__StateRegister(__registry); return true;
            // EnemyPaletteSheet here and EnemyPaletteSheetFile in DeclaredIn13 are distinct full
            // names in different namespaces. Each is found only by its exact string and only in
            // its own method.
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyPaletteSheet": global::SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyPaletteSheet.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.SpawnedObjects": global::SuperMetroid.AssetExtraction.Enemies.Artwork.SpawnedObjects.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePresentationFrameDefinitions": global::SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePresentationFrameDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.FrameDrawings": global::SuperMetroid.AssetExtraction.Enemies.FrameDrawings.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOver.GameOverTexts": global::SuperMetroid.AssetExtraction.Frontend.GameOver.GameOverTexts.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEggEffectSpriteDocument": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEggEffectSpriteDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEyeTilemapPresentation": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEyeTilemapPresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapLandmarkDocument": global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapLandmarkDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapStationLayoutFormat": global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapStationLayoutFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapSaveMarkerExtractor": global::SuperMetroid.AssetExtraction.Frontend.Map.MapSaveMarkerExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsSourcePresentation": global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsSourcePresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabelArtworkDefinitions": global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabelArtworkDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveUiDefinitions": global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveUiDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOverSheetComposer": global::SuperMetroid.AssetExtraction.Frontend.GameOverSheetComposer.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.ColourEffectRecordOrder": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ColourEffectRecordOrder.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.CrateriaEscapeLightningPaletteFxColorDefinition": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.CrateriaEscapeLightningPaletteFxColorDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianEscapeRedFlashPaletteFxColorDefinition": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianEscapeRedFlashPaletteFxColorDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFxSamusShades": global::SuperMetroid.AssetExtraction.Fx.PaletteFxSamusShades.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomPaletteFxPresentationFile": global::SuperMetroid.AssetExtraction.Fx.RoomPaletteFxPresentationFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessagePanelDefinitions": global::SuperMetroid.AssetExtraction.Hud.GameplayMessagePanelDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomLevelSpaceDefinitions": global::SuperMetroid.AssetExtraction.Rooms.RoomLevelSpaceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectFrameLayout": global::SuperMetroid.AssetExtraction.Rooms.RoomObjectFrameLayout.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectMotherBrainGlassVisualFiles": global::SuperMetroid.AssetExtraction.Rooms.RoomObjectMotherBrainGlassVisualFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.StationFrameDefinition": global::SuperMetroid.AssetExtraction.Rooms.StationFrameDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.CrystalFlashColorFormat": global::SuperMetroid.AssetExtraction.Samus.Artwork.CrystalFlashColorFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.BeamTileCatalog": global::SuperMetroid.AssetExtraction.Samus.BeamTileCatalog.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.EquippedBeamProjectilePrograms": global::SuperMetroid.AssetExtraction.Samus.EquippedBeamProjectilePrograms.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.GrappleTileExtractor": global::SuperMetroid.AssetExtraction.Samus.GrappleTileExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.InstalledGrapplePresentation": global::SuperMetroid.AssetExtraction.Samus.InstalledGrapplePresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorExtractor": global::SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorExtractor.__StateRegister(__registry); return true;
            // This branch does more than the class branches around it. After the outer type
            // registers itself, the nested enum CueValueStepKind is registered in the same branch,
            // and true is returned only after both calls. The nested enum has no case label of its
            // own in either method. Looking up its name directly therefore returns false here, and
            // it enters the registry only as a side effect of the outer type's name.
            case "SuperMetroid.AssetExtraction.Samus.SamusOverreadDocument": global::SuperMetroid.AssetExtraction.Samus.SamusOverreadDocument.__StateRegister(__registry);
			// The StateGraphName for the nested enum joins outer and inner type with '+', the
			// separator .NET reflection uses in Type.FullName for nested types. The case label
			// that triggers it names only the outer type, with dots. Renaming either type means
			// updating both strings by hand, since neither is derived from the type itself.
			__registry.Enum<global::SuperMetroid.AssetExtraction.Samus.SamusOverreadDocument.CueValueStepKind>(
				new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusOverreadDocument+CueValueStepKind"),
				flags: false); return true;
            // After the two-statement SamusOverreadDocument branch, the list returns to the
            // one-line form in which each label registers exactly one type.
            case "SuperMetroid.AssetExtraction.Samus.SamusPoseNumberDefinitions": global::SuperMetroid.AssetExtraction.Samus.SamusPoseNumberDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusShadeSources": global::SuperMetroid.AssetExtraction.Samus.SamusShadeSources.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Video.CgramPalettes": global::SuperMetroid.AssetExtraction.Video.CgramPalettes.__StateRegister(__registry); return true;
            // A C# enum can declare only its constants, so it cannot carry a static
            // __StateRegister method. Enum branches therefore ask the registry itself to record
            // the enum type through Enum with a type argument.
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignment":
				// For a top-level enum, the StateGraphName string is identical to the case label.
				// The name used to look the enum up and the name it is registered under stay the
				// same. Every Enum call in both methods passes flags: false.
				__registry.Enum<global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignment>(
				new StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignment"),
				flags: false); return true;
// Returning false is the only outcome that performs no registration. A caller can therefore tell
// "unknown to this method" apart from a successful registration by the return value alone.
default: return false;
        }
    }

    /// <summary>
    /// This method has the same contract as DeclaredIn12 with a different set of names. None of its
    /// labels also appears in DeclaredIn12. A caller that tries both methods for one name gets at
    /// most one registration from them, and the order it tries them in does not change which type
    /// is registered.
    /// </summary>
    private static bool DeclaredIn13(string name, IStateGraphRegistry __registry) {
        switch (name) {
            // This branch follows the same pattern as the first branch of DeclaredIn12. It makes
            // one __StateRegister call on the matched type with the unchanged registry, then
            // returns true.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightPaletteFile": global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightPaletteFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledImagePlanes": global::SuperMetroid.AssetExtraction.Artwork.InstalledImagePlanes.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.SheetShade": global::SuperMetroid.AssetExtraction.Artwork.SheetShade.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.SnesSpritemapYByte": global::SuperMetroid.AssetExtraction.Artwork.SnesSpritemapYByte.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetSourceCatalog": global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetSourceCatalog.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteVisualPiece": global::SuperMetroid.AssetExtraction.Artwork.SpriteVisualPiece.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicSequencer": global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicSequencer.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.InstrumentSampleFormat": global::SuperMetroid.AssetExtraction.Audio.InstrumentSampleFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork.BotwoonColorCatalog": global::SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork.BotwoonColorCatalog.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.Kraid.KraidPalettes": global::SuperMetroid.AssetExtraction.Bosses.Kraid.KraidPalettes.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.InstalledMotherBrainRainbowPalette": global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.InstalledMotherBrainRainbowPalette.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.MapSourceDefinitions": global::SuperMetroid.AssetExtraction.CartridgeTables.MapSourceDefinitions.__StateRegister(__registry); return true;
            // The Cartridge and CartridgeTables namespaces are distinct key prefixes.
            // CartridgeImportAddressSpace is reached only through its full Cartridge path.
            case "SuperMetroid.AssetExtraction.Cartridge.CartridgeImportAddressSpace": global::SuperMetroid.AssetExtraction.Cartridge.CartridgeImportAddressSpace.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyAuxiliaryPaletteDefinition": global::SuperMetroid.AssetExtraction.Enemies.EnemyAuxiliaryPaletteDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyExtendedVisualComponent": global::SuperMetroid.AssetExtraction.Enemies.EnemyExtendedVisualComponent.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyPaletteSheetFile": global::SuperMetroid.AssetExtraction.Enemies.EnemyPaletteSheetFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemySpritemapSelection": global::SuperMetroid.AssetExtraction.Enemies.EnemySpritemapSelection.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyTileArtworkFiles": global::SuperMetroid.AssetExtraction.Enemies.EnemyTileArtworkFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.RoomStateEnemyGraphicsSetDefinitions": global::SuperMetroid.AssetExtraction.Enemies.RoomStateEnemyGraphicsSetDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardSpritePresentation": global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardSpritePresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectFieldTileDefinitions": global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectFieldTileDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroObjectPage": global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroObjectPage.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenPage": global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenPage.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.AreaMapImporter": global::SuperMetroid.AssetExtraction.Frontend.Map.AreaMapImporter.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.AreaMapPresentationFile": global::SuperMetroid.AssetExtraction.Frontend.Map.AreaMapPresentationFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.ImportPresentationColours": global::SuperMetroid.AssetExtraction.Frontend.Map.ImportPresentationColours.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapLandmarkFile": global::SuperMetroid.AssetExtraction.Frontend.Map.MapLandmarkFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapPresentationCell": global::SuperMetroid.AssetExtraction.Frontend.Map.MapPresentationCell.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankLayoutDocument": global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankLayoutDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseSheetFrameOrder": global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseSheetFrameOrder.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelectNativeLayout": global::SuperMetroid.AssetExtraction.Frontend.FileSelectNativeLayout.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.ScreenTileSources": global::SuperMetroid.AssetExtraction.Frontend.ScreenTileSources.__StateRegister(__registry); return true;
            // This method keeps no record of names it has already handled. Calling it twice with
            // the same name runs __StateRegister twice. Whether a repeat registration is accepted
            // depends on the registry and on the type's own method, not on this switch.
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxRecord": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxRecord.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomPaletteFxPrograms": global::SuperMetroid.AssetExtraction.Fx.RoomPaletteFxPrograms.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomPaletteFxRun": global::SuperMetroid.AssetExtraction.Fx.RoomPaletteFxRun.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Installation.InstalledSheetFamilies": global::SuperMetroid.AssetExtraction.Installation.InstalledSheetFamilies.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.AnimatedCharacterPlacement": global::SuperMetroid.AssetExtraction.Rooms.AnimatedCharacterPlacement.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundStagingDefinitions": global::SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundStagingDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.SporeSpawnCeilingDrawKeys": global::SuperMetroid.AssetExtraction.Rooms.SporeSpawnCeilingDrawKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts": global::SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusProjectileFrameOrder": global::SuperMetroid.AssetExtraction.Samus.SamusProjectileFrameOrder.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameDefinitions": global::SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.World.RoomStates.RoomBehaviorPictureDefinitions": global::SuperMetroid.AssetExtraction.World.RoomStates.RoomBehaviorPictureDefinitions.__StateRegister(__registry); return true;
            // This is the first of three enum branches in this method. Unlike the nested enum in
            // DeclaredIn12, each of these enums has its own case label, so it is registered when
            // its own name is looked up. Each branch makes no other call.
            case "SuperMetroid.AssetExtraction.Audio.AudioBank":
				__registry.Enum<global::SuperMetroid.AssetExtraction.Audio.AudioBank>(
				new StateGraphName("SuperMetroid.AssetExtraction.Audio.AudioBank"),
				flags: false); return true;
            // BabyMetroidColorTarget is an enum in the Artwork namespace under MotherBrain. Like
            // the other enums, it is registered through the registry's Enum method with flags:
            // false, under a name equal to its case label.
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidColorTarget":
				__registry.Enum<global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidColorTarget>(
				new StateGraphName("SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidColorTarget"),
				flags: false); return true;
            // EndingPostShotUploadSource follows the same enum pattern. Its registered name and
            // lookup key are the same dotted top-level form.
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotUploadSource":
				__registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotUploadSource>(
				new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotUploadSource"),
				flags: false); return true;
// An unmatched name, including null or a name handled only by DeclaredIn12, ends here with false
// and makes no call on the registry.
default: return false;
        }
    }
}

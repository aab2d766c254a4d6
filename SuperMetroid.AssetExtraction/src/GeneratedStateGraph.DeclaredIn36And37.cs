/*
 * Maps a full type name to the step that records that type in an IStateGraphRegistry, with the
 * names split between two lookup methods that each own a fixed set. A caller passes a name and a
 * registry. When the name matches a case, the method either hands the registry to that type's own
 * static __StateRegister or, for enum types, registers the enum directly through the registry's
 * Enum method, and then returns true. An unmatched name returns false without touching the
 * registry, so a caller can try such methods one after another. The methods share no state, and
 * each call depends only on its two arguments.
 */
using System;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction
{
    public static partial class GeneratedStateGraph
    {
        /// <summary>
        /// Handles only the names listed in its cases. A C# string switch matches by exact ordinal,
        /// case-sensitive equality, so the name must be the full name with its namespace. For
        /// example, "SuperMetroid.AssetExtraction.Video.BgCharacterSets" matches. The same text in
        /// lower case, or without the "SuperMetroid.AssetExtraction." prefix, falls to default and
        /// returns false.
        /// </summary>
        private static bool DeclaredIn36(string name, IStateGraphRegistry __registry)
        {
            // A null name matches no case label and reaches default, so it returns false rather
            // than throwing. The compiler rejects duplicate case labels, so each name here leads
            // to exactly one branch, and the order of the cases has no effect on which branch
            // runs.
            switch (name)
            {
                // Each case keeps two references to one type in step: the string literal, which
                // the compiler does not check, and the qualified call target, which it does.
                // Areas.Ceres is resolved inside the enclosing SuperMetroid.AssetExtraction
                // namespace first, so the call names the same type as the literal. Renaming or
                // moving a type breaks the call at compile time but leaves the literal stale
                // unless it is edited too.
                case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightCharacters": Areas.Ceres.CeresFlightCharacters.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightPaletteDocument": Areas.Ceres.CeresFlightPaletteDocument.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.ComposedInk": Artwork.ComposedInk.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.InstalledPictureColours": Artwork.InstalledPictureColours.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.InstalledSheet": Artwork.InstalledSheet.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.RoomLoadPalettes": Artwork.RoomLoadPalettes.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.SheetPictureLook": Artwork.SheetPictureLook.__StateRegister(__registry); return true;
                // The registry argument is passed straight through to the type's own
                // __StateRegister. What gets recorded is decided there; this method only reports
                // that it dispatched the name.
                case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioCanonicalSampleMetadata": Audio.Synthesis.AudioCanonicalSampleMetadata.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSnesDsp": Audio.Synthesis.ManagedSnesDsp.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspRegisterLayout": Audio.Synthesis.SnesDspRegisterLayout.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicCutKey": Audio.Synthesis.SpcMusicCutKey.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.KraidBackgroundArtwork": Bosses.KraidBackgroundArtwork.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.KraidHeadTilemapAtlas": Bosses.KraidHeadTilemapAtlas.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.SporeSpawnSheetShades": Bosses.SporeSpawnSheetShades.__StateRegister(__registry); return true;
                // Returning right after the call ends the case, since C# forbids falling into the
                // next label. At most one __StateRegister runs per call of this method.
                case "SuperMetroid.AssetExtraction.CartridgeTables.ArmCannonTileSources": CartridgeTables.ArmCannonTileSources.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.CartridgeTables.CartridgeBankWindow": CartridgeTables.CartridgeBankWindow.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.CartridgeTables.PauseEquipmentLabelTables": CartridgeTables.PauseEquipmentLabelTables.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.Artwork.WorkRobotPaletteCycle": Enemies.Artwork.WorkRobotPaletteCycle.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.EnemyTileArtworkParts": Enemies.EnemyTileArtworkParts.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.FrameLookPictures": Enemies.FrameLookPictures.__StateRegister(__registry); return true;
                // Trace: the name
                // "SuperMetroid.AssetExtraction.Frontend.Ending.CreditsPresentationExtractor"
                // selects this case. It runs
                // Frontend.Ending.CreditsPresentationExtractor.__StateRegister(__registry) once,
                // and the method returns true.
                case "SuperMetroid.AssetExtraction.Frontend.Ending.CreditsPresentationExtractor": Frontend.Ending.CreditsPresentationExtractor.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroFinalLineTilemapDocument": Frontend.Intro.Artwork.IntroFinalLineTilemapDocument.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroRinkaSpriteDefinitions": Frontend.Intro.Artwork.IntroRinkaSpriteDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Map.MapPresentationExtractor": Frontend.Map.MapPresentationExtractor.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Map.MapSpriteArtwork": Frontend.Map.MapSpriteArtwork.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Map.PauseTileAtlasFormat": Frontend.Map.PauseTileAtlasFormat.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Map.SceneColours": Frontend.Map.SceneColours.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankFormat": Frontend.Pause.Artwork.PauseReserveTankFormat.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxColorKey": Fx.PaletteFx.PaletteFxColorKey.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.PaletteFx.SamusLoadingSuitPaletteFxColorDefinition": Fx.PaletteFx.SamusLoadingSuitPaletteFxColorDefinition.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.RoomFxAtmosphereTilemapDefinitions": Fx.RoomFxAtmosphereTilemapDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignmentKeys": Hud.GameplayMessageTextAlignmentKeys.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.CrocomireArenaDrawKeys": Rooms.CrocomireArenaDrawKeys.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomBlockAppearanceFiles": Rooms.RoomBlockAppearanceFiles.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomLevelStreamFiles": Rooms.RoomLevelStreamFiles.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomObjectSporeSpawnCeilingVisualFiles": Rooms.RoomObjectSporeSpawnCeilingVisualFiles.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.PlasmaGrowthShape": Samus.PlasmaGrowthShape.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverOrientationJsonConverter": Samus.SamusArmCannonCoverOrientationJsonConverter.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusBodyFramePictures": Samus.SamusBodyFramePictures.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusHyperBeamColorDocument": Samus.SamusHyperBeamColorDocument.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusSpritemapDefinition": Samus.SamusSpritemapDefinition.__StateRegister(__registry); return true;
                // Last of the cases in this method that delegate to a type's __StateRegister. The
                // two cases below handle enum types, which are given to the registry directly
                // instead.
                case "SuperMetroid.AssetExtraction.Video.BgCharacterSets": Video.BgCharacterSets.__StateRegister(__registry); return true;
                // Enum types take a different path. Rather than a member on the type being called,
                // the registry's generic Enum method receives the enum as its type argument.
                case "SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoTilePage":
                    // The StateGraphName is built from the same literal as the case label plus an
                    // empty Type array, so the name recorded equals the name matched. The false
                    // argument is passed unchanged for both enums in this method.
                    __registry.Enum<Bosses.Torizo.TorizoTilePage>(new StateGraphName("SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoTilePage", Array.Empty<Type>()), false);
                    return true;
                // Same shape as the case above. The case label, the StateGraphName text and the
                // generic argument must all name Rooms.AppearancePrecedence.
                case "SuperMetroid.AssetExtraction.Rooms.AppearancePrecedence":
                    __registry.Enum<Rooms.AppearancePrecedence>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.AppearancePrecedence", Array.Empty<Type>()), false);
                    return true;
                // Any other name, null included, leaves the registry untouched and reports false.
                default: return false;
            }
        }

        /// <summary>
        /// Works exactly like DeclaredIn36 over a separate set of names. No name listed here is
        /// also listed there, so for any given name at most one of the two methods returns true.
        /// </summary>
        private static bool DeclaredIn37(string name, IStateGraphRegistry __registry)
        {
            // Adding a type means adding one case with its full name to one of the two methods.
            // Placing the same name in both methods would still compile, so keeping the sets apart
            // has to be done by hand.
            switch (name)
            {
                // Nested namespaces such as Areas.Ceres.Artwork resolve the same way as in
                // DeclaredIn36. The call target is therefore
                // SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresDoorVisualDefinitions,
                // which matches the literal.
                case "SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresDoorVisualDefinitions": Areas.Ceres.Artwork.CeresDoorVisualDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.CharacterPixels": Artwork.CharacterPixels.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.ImageRowRun": Artwork.ImageRowRun.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.InstalledBackgroundSetJsonConverter": Artwork.InstalledBackgroundSetJsonConverter.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.SheetShadeSet": Artwork.SheetShadeSet.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.SnesObjAttributeWord": Artwork.SnesObjAttributeWord.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Artwork.SnesSpritemapXWord": Artwork.SnesSpritemapXWord.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Audio.Synthesis.DspBrrLayout": Audio.Synthesis.DspBrrLayout.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Audio.Synthesis.ExtractedAudioAssetCatalog": Audio.Synthesis.ExtractedAudioAssetCatalog.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainRoomColours": Bosses.MotherBrain.Artwork.MotherBrainRoomColours.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRoomColorFile": Bosses.MotherBrain.MotherBrainRoomColorFile.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.CrocomireBg2FrameDefinitions": Bosses.CrocomireBg2FrameDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.CrocomireColorExtractor": Bosses.CrocomireColorExtractor.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.KraidWorkingMapDefinitions": Bosses.KraidWorkingMapDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Bosses.TorizoSheetShades": Bosses.TorizoSheetShades.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.CartridgeTables.RoomFxBlockAnimationSourceDefinitions": CartridgeTables.RoomFxBlockAnimationSourceDefinitions.__StateRegister(__registry); return true;
                // The namespace here is Cartridge, distinct from CartridgeTables in the case
                // above. The literal and the call must carry the same one of the two.
                case "SuperMetroid.AssetExtraction.Cartridge.SnesAddressMath": Cartridge.SnesAddressMath.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyDefinitionFrameDefinitions": Enemies.Artwork.EnemyDefinitionFrameDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.EnemyOverreadFiles": Enemies.EnemyOverreadFiles.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePresentationFrameDefinition": Enemies.EnemyProjectilePresentationFrameDefinition.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.LoadedSetColours": Enemies.LoadedSetColours.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Enemies.MagdollitePaletteCycleFile": Enemies.MagdollitePaletteCycleFile.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingFloorSceneArtwork": Frontend.Ending.Artwork.EndingFloorSceneArtwork.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingFontAtlasFormat": Frontend.Ending.Artwork.EndingFontAtlasFormat.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextPresentation": Frontend.Ending.Artwork.EndingTextPresentation.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingPaletteImport": Frontend.Ending.EndingPaletteImport.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.FileSelect.FileSelectHelmetSpritemaps": Frontend.FileSelect.FileSelectHelmetSpritemaps.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Map.MapPresentationFiles": Frontend.Map.MapPresentationFiles.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleGradientVariant": Frontend.Title.Artwork.TitleGradientVariant.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.PaletteFx.CrateriaLightningPaletteFxColorDefinition": Fx.PaletteFx.CrateriaLightningPaletteFxColorDefinition.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.PaletteFx.NintendoLogoFadePaletteFxColorDefinitions": Fx.PaletteFx.NintendoLogoFadePaletteFxColorDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.PaletteFx.NorfairEnvironmentalPaletteFxColorDefinitions": Fx.PaletteFx.NorfairEnvironmentalPaletteFxColorDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionGunshipPaletteFxColorDefinitions": Fx.PaletteFx.ZebesExplosionGunshipPaletteFxColorDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.PaletteFxRecordDefinitions": Fx.PaletteFxRecordDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlasFormat": Fx.RoomFxBlockAnimationAtlasFormat.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationLoops": Fx.RoomFxBlockAnimationLoops.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutFile": Hud.GameplayHudLayoutFile.__StateRegister(__registry); return true;
                // Trace: a call with "SuperMetroid.AssetExtraction.Installation.GameInstallation"
                // runs GameInstallation.__StateRegister(__registry) and returns true. A call with
                // "SuperMetroid.AssetExtraction.GameInstallation" matches nothing here and returns
                // false.
                case "SuperMetroid.AssetExtraction.Installation.GameInstallation": Installation.GameInstallation.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.EyeDoorLookNames": Rooms.EyeDoorLookNames.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomBlockComposition": Rooms.RoomBlockComposition.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomCharacterAtlases": Rooms.RoomCharacterAtlases.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomFloorSheetComposer": Rooms.RoomFloorSheetComposer.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Rooms.RoomObjectStationVisualFiles": Rooms.RoomObjectStationVisualFiles.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.Artwork.InstalledSamusVisorColors": Samus.Artwork.InstalledSamusVisorColors.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.Artwork.SamusFullBodyCycleColours": Samus.Artwork.SamusFullBodyCycleColours.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.HyperBeamFxColorFile": Samus.HyperBeamFxColorFile.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusBodyColouringDefinitions": Samus.SamusBodyColouringDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusDeathPaletteArtworkFiles": Samus.SamusDeathPaletteArtworkFiles.__StateRegister(__registry); return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusSheetInks": Samus.SamusSheetInks.__StateRegister(__registry); return true;
                // Final delegating case. Below it come the four enum cases, which register through
                // __registry.Enum instead.
                case "SuperMetroid.AssetExtraction.Video.VramRegion": Video.VramRegion.__StateRegister(__registry); return true;
                // Each enum case repeats the type's full name three ways: the case label, the
                // StateGraphName text and the generic argument. All three must agree, since the
                // compiler checks only the generic argument.
                case "SuperMetroid.AssetExtraction.Cartridge.CpuBusRegion":
                    __registry.Enum<Cartridge.CpuBusRegion>(new StateGraphName("SuperMetroid.AssetExtraction.Cartridge.CpuBusRegion", Array.Empty<Type>()), false);
                    return true;
                // Registered with the same empty Type array and false flag as every other enum
                // case in both methods; only the name and the type change.
                case "SuperMetroid.AssetExtraction.Compression.SmCompressionCommand":
                    __registry.Enum<Compression.SmCompressionCommand>(new StateGraphName("SuperMetroid.AssetExtraction.Compression.SmCompressionCommand", Array.Empty<Type>()), false);
                    return true;
                case "SuperMetroid.AssetExtraction.Samus.SamusBodyHalvesShown":
                    __registry.Enum<Samus.SamusBodyHalvesShown>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusBodyHalvesShown", Array.Empty<Type>()), false);
                    return true;
                case "SuperMetroid.AssetExtraction.Video.PpuLayoutRegion":
                    __registry.Enum<Video.PpuLayoutRegion>(new StateGraphName("SuperMetroid.AssetExtraction.Video.PpuLayoutRegion", Array.Empty<Type>()), false);
                    return true;
                // Unmatched names, null included, return false and make no call on the registry.
                default: return false;
            }
        }
    }
}

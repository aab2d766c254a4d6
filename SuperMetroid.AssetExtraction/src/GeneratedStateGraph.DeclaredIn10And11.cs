/*
 * Routes a registered name to the code that registers the matching type in an IStateGraphRegistry,
 * using two private lookup methods in this part of the partial static class. Each method compares
 * the name against its own namespace-qualified string constants. On a hit it either calls that
 * type's static __StateRegister with the registry or, for an enum, registers the enum directly
 * through the registry's generic Enum method, and then returns true. On a miss it returns false
 * without touching the registry, so a caller can try such methods in turn until one reports the
 * name handled. No state is kept between calls; the registry passed in is the only thing acted on.
 */
using System;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Areas.Escape;
using SuperMetroid.AssetExtraction.Areas.Tourian;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.AssetExtraction.Audio;
using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Compression;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Menus;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction;

/// <summary>Static dispatch of state graph registration by registered name.</summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Handles one fixed set of names: forty regular types plus three enums, each keyed by its
    /// namespace-qualified string. The registry is passed unchanged to whichever registration runs.
    /// The bool result says only whether the name was in this set, because each case returns true
    /// unconditionally after its call. An exception thrown by that call propagates instead.
    /// </summary>
    private static bool DeclaredIn10(string name, IStateGraphRegistry __registry)
    {
        // A C# string switch uses ordinal, case-sensitive equality, so a name that differs in
        // case, spacing or namespace spelling falls to default. A null name matches no label and
        // also reaches default rather than throwing. The order of labels does not affect the
        // outcome, and the compiler rejects a repeated label, so within this method each name
        // selects at most one registration.
        switch (name)
        {
            // Worked trace: the name
            // "SuperMetroid.AssetExtraction.Areas.Ceres.CeresEscapeOverlayTilemapFiles" matches
            // here. CeresEscapeOverlayTilemapFiles.__StateRegister receives the same registry, and
            // the method returns true without testing any later label. The label is a plain string
            // that the compiler never checks against the type it calls, so renaming or moving the
            // type does not update the label.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresEscapeOverlayTilemapFiles":
                CeresEscapeOverlayTilemapFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTileAtlasFormat":
                EscapeTimerTileAtlasFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Tourian.TourianStatueAnimatedTilePrograms":
                TourianStatueAnimatedTilePrograms.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.RecolourRegionMapFile":
                RecolourRegionMapFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.Rgb5Rows":
                Rgb5Rows.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.ExtractedAudioAssetParts":
                ExtractedAudioAssetParts.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspTables":
                SnesDspTables.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcRamWords":
                SpcRamWords.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireColorFormat":
                CrocomireColorFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSpriteArtworkCatalog":
                MotherBrainSpecialSpriteArtworkCatalog.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidColorFile":
                BabyMetroidColorFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainDeathColorExtractor":
                MotherBrainDeathColorExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.DraygonSourceDefinitions":
                DraygonSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.RoomFxRecordWords":
                RoomFxRecordWords.__StateRegister(__registry);
                return true;
            // A converter type is registered through the same static __StateRegister entry point
            // as the data types around it. This method treats every non-enum entry identically and
            // does not inspect what the call adds to the registry.
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryPaletteJsonConverter":
                EnemyAuxiliaryPaletteJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyExtendedFrameSelection":
                EnemyExtendedFrameSelection.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemySpritemapFiles":
                EnemySpritemapFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.FrameLookChange":
                FrameLookChange.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionActorLayoutDocument":
                CeresDestructionActorLayoutDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightActorLayoutFile":
                CeresFlightActorLayoutFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresRevealActorLayoutDocument":
                CeresRevealActorLayoutDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.CreditsPresentationDocument":
                CreditsPresentationDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardIconArtwork":
                EndingRewardIconArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEggEffectSpriteFormat":
                IntroEggEffectSpriteFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseAtlasKeys":
                PauseAtlasKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveArrowFrame":
                PauseReserveArrowFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleFloorMapDocument":
                TitleFloorMapDocument.__StateRegister(__registry);
                return true;
            // Types declared directly in the Frontend namespace, not a sub-namespace, resolve
            // through the plain Frontend using directive. A short name shared by two imported
            // namespaces would make a reference like this ambiguous and stop compilation, so these
            // short names must stay unique across the whole imported set.
            case "SuperMetroid.AssetExtraction.Frontend.GameOptionsPresentationExtractor":
                GameOptionsPresentationExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOverTextSourceDefinitions":
                GameOverTextSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianGlowPaletteFxColorDefinitions":
                TourianGlowPaletteFxColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudDigitDocument":
                GameplayHudDigitDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Installation.PictureStoreFiles":
                PictureStoreFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Progression.StoryEventNumbers":
                StoryEventNumbers.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.ComposedRoomBackground":
                ComposedRoomBackground.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundPrograms":
                LibraryBackgroundPrograms.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectSamusEaterVisualFiles":
                RoomObjectSamusEaterVisualFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectSetupBlockDefinition":
                RoomObjectSetupBlockDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomTilesetSourceMap":
                RoomTilesetSourceMap.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.HyperBeamPaletteFxColorDefinitions":
                HyperBeamPaletteFxColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.InstalledSamusSuitColors":
                InstalledSamusSuitColors.__StateRegister(__registry);
                return true;
            // Enums in C# cannot declare methods, so they have no __StateRegister of their own.
            // Instead the enum is registered directly through the registry's generic Enum method.
            // Its type argument is fully qualified, so it does not depend on the using directives,
            // and the StateGraphName is built from the same string as the case label.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectSlide":
                __registry.Enum<SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectSlide>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectSlide"), false);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferKind":
                __registry.Enum<SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferKind>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferKind"), false);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveLabel":
                __registry.Enum<SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveLabel>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveLabel"), false);
                return true;
            // An unknown name leaves the registry untouched and yields false, so a caller can tell
            // a name outside this set from one that was just registered.
            default:
                return false;
        }
    }

    /// <summary>
    /// Same lookup contract as DeclaredIn10 over its own set: forty-eight regular types and three
    /// enums. Nothing here calls DeclaredIn10 or relies on it having run first; each method decides
    /// only for its own labels and returns false for everything else.
    /// </summary>
    private static bool DeclaredIn11(string name, IStateGraphRegistry __registry)
    {
        switch (name)
        {
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorDrawings":
                CeresFloorDrawings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterMessageDocument":
                EscapeTypewriterMessageDocument.__StateRegister(__registry);
                return true;
            // Worked trace: "SuperMetroid.AssetExtraction.Artwork.IndexedPng" is not among
            // DeclaredIn10's labels, so that method returns false, while here it selects
            // IndexedPng.__StateRegister and returns true. The next label, IndexedPngFormat, is a
            // separate full string. Because matching compares whole strings, one name never
            // triggers the registration of another that merely shares its prefix.
            case "SuperMetroid.AssetExtraction.Artwork.IndexedPng":
                IndexedPng.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.IndexedPngFormat":
                IndexedPngFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.NamedSheetPicture":
                NamedSheetPicture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.ObjCharacterImage":
                ObjCharacterImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetFrameDocument":
                SpriteSheetFrameDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Assets.CharacterSheetGrid":
                CharacterSheetGrid.__StateRegister(__registry);
                return true;
            // SpcRam here and SpcRamWords in DeclaredIn10 are distinct labels in different
            // methods. A lookup for one never reaches the other's registration, even though their
            // names begin alike.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcRam":
                SpcRam.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.SpcSampleExtractionDefinitions":
                SpcSampleExtractionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidColorFormat":
                BabyMetroidColorFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSpriteSheetDefinition":
                MotherBrainSpecialSpriteSheetDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRainbowPaletteDocument":
                MotherBrainRainbowPaletteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRainbowPaletteFile":
                MotherBrainRainbowPaletteFile.__StateRegister(__registry);
                return true;
            // This type lives in the Bosses namespace itself rather than Bosses.MotherBrain, so it
            // resolves through the Bosses using directive. Its label follows that namespace, not
            // the MotherBrain grouping of the entries just before it.
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrainSheetShades":
                MotherBrainSheetShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.FrontendSourceDefinitions":
                FrontendSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.GameplayMessageNumbers":
                GameplayMessageNumbers.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.PowerBombColorSources":
                PowerBombColorSources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Compression.SmCompressionHeader":
                SmCompressionHeader.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyExtendedDrawComponent":
                EnemyExtendedDrawComponent.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionSpriteFormat":
                CeresDestructionSpriteFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardSpriteDocument":
                EndingRewardSpriteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferExtentDefinitions":
                EndingTransferExtentDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverBabyPaletteNames":
                GameOverBabyPaletteNames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroFontAtlasFormat":
                IntroFontAtlasFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreens":
                MapScreens.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSpriteCompositions":
                MapSpriteCompositions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapCellCharacter":
                MapCellCharacter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapPaletteCycleDocument":
                MapPaletteCycleDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Menus.MenuSpriteCompiler":
                MenuSpriteCompiler.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsLanguageRegionDocument":
                GameOptionsLanguageRegionDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.TextLanguageJsonConverter":
                TextLanguageJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PausePictureSheet":
                PausePictureSheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitlePalettePresentation":
                TitlePalettePresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOverBabyAnimationDefinitions":
                GameOverBabyAnimationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.LiquidTransferRows":
                LiquidTransferRows.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxSporeTilemapDefinitions":
                RoomFxSporeTilemapDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Installation.ImportDataDirectory":
                ImportDataDirectory.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.DraygonCannonDrawKeys":
                DraygonCannonDrawKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.XrayRoomOverlaySources":
                XrayRoomOverlaySources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.SamusMapColourTables":
                SamusMapColourTables.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileObjectPages":
                ProjectileObjectPages.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonPoseDocument":
                SamusArmCannonPoseDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBodySources":
                SamusBodySources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusDeathTileAtlas":
                SamusDeathTileAtlas.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusHyperBeamColorFormat":
                SamusHyperBeamColorFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusSuitColorFile":
                SamusSuitColorFile.__StateRegister(__registry);
                return true;
            // VramDmaDestination resolves through the Video using directive and is the only case
            // in either method drawn from that namespace. CharacterSheetGrid and
            // SmCompressionHeader are likewise the lone entries from Assets and Compression.
            case "SuperMetroid.AssetExtraction.Video.VramDmaDestination":
                VramDmaDestination.__StateRegister(__registry);
                return true;
            // These three enum entries follow the same direct Enum registration as the ones at the
            // end of DeclaredIn10. The fully qualified generic argument keeps each one independent
            // of the using directives, even though the Artwork, Enemies.Artwork and Samus
            // namespaces are also imported.
            case "SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId":
                __registry.Enum<SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId>(new StateGraphName("SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId"), false);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerShades":
                __registry.Enum<SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerShades>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerShades"), false);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.PlasmaGrowthStage":
                __registry.Enum<SuperMetroid.AssetExtraction.Samus.PlasmaGrowthStage>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.PlasmaGrowthStage"), false);
                return true;
            // As in DeclaredIn10, a miss returns false with no side effect. An exception from a
            // matched registration propagates out instead of producing a result.
            default:
                return false;
        }
    }
}

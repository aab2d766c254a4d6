/*
 * Maps a namespace-qualified type name to the registration call for that one type, made against a
 * caller-supplied IStateGraphRegistry. Each of the two methods is a string switch. A matching case
 * either calls the type's static __StateRegister with the registry, or, in the final cases, calls
 * registry.Enum with a StateGraphName built from the same name, and then returns true. A name that
 * matches no case falls to default and returns false without touching the registry. The methods
 * share no state, and the using directives below let the short type names in each case body
 * resolve.
 */
using SuperMetroid.AssetExtraction.Areas.Escape;
using SuperMetroid.AssetExtraction.Audio;
using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain;
using SuperMetroid.AssetExtraction.Bosses.Ridley;
using SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Escape.Artwork;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.AssetExtraction.World;
using SuperMetroid.AssetExtraction.World.RoomStates;
using SuperMetroid.AssetExtraction.World.Artwork;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
namespace SuperMetroid.AssetExtraction;

/// <summary>Dispatch to the closed <c>[StateGraph]</c> declarations compiled into
/// this assembly, by their stable graph name. An unknown name is not declared.</summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Registers one type from this group when name equals one of the labels and returns true;
    /// otherwise it returns false and leaves registry unchanged. A C# string switch compares with
    /// ordinal, case-sensitive equality. So "SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas"
    /// matches, but the same text with a lowercase "rooms" segment or a trailing space does not. A
    /// null name matches no label, so it reaches default and yields false rather than throwing
    /// here.
    /// </summary>
    private static bool DeclaredIn8(string name, IStateGraphRegistry registry)
    {
        // The compiler requires every case label in one switch to be distinct, so the order of the
        // cases below has no effect on which branch runs; they are grouped by namespace only for
        // reading. A new label must be exactly the namespace plus type name that callers will
        // pass, because there is no partial or case-insensitive matching.
        switch (name)
        {
            // Every class case has the same two steps: hand the given registry to the type's
            // static __StateRegister, then return true at once. The return cannot be dropped,
            // because C# forbids falling through into the next case, and it is the only way the
            // caller learns that the name was handled here.
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerLayoutNames":
                EscapeTimerLayoutNames.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTileAtlasExtractor":
                EscapeTimerTileAtlasExtractor.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SoundDefinitionMetadata":
                SoundDefinitionMetadata.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectInstructionShape":
                SoundEffectInstructionShape.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresBabyShadeColours":
                CeresBabyShadeColours.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyColorFormat":
                CeresRidleyColorFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.NorfairRidleyColorFormat":
                NorfairRidleyColorFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.KraidHeadTilemapFiles":
                KraidHeadTilemapFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.CinematicPlacementOperands":
                CinematicPlacementOperands.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.EnemyAuxiliaryPaletteSource":
                EnemyAuxiliaryPaletteSource.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListEntries":
                SamusProjectileListEntries.__StateRegister(registry);
                return true;
            // For this name, the switch itself calls only this one type's registration; anything
            // __StateRegister does beyond that, such as touching other registry entries, is
            // decided inside that method.
            case "SuperMetroid.AssetExtraction.Cartridge.RomDataReader":
                RomDataReader.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.ChozoAndTubeColorFile":
                ChozoAndTubeColorFile.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.CorpsePictureDocument":
                CorpsePictureDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EncounterLookStep":
                EncounterLookStep.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyExtendedFrameCatalog":
                EnemyExtendedFrameCatalog.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyExtendedFrameDocument":
                EnemyExtendedFrameDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyOverreadDecoding":
                EnemyOverreadDecoding.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument":
                EnemyProjectilePartDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.FrameDrawnLooks":
                FrameDrawnLooks.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSetSource":
                RoomEnemyGraphicsSetSource.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.WorkRobotPaletteCycleFile":
                WorkRobotPaletteCycleFile.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightSpritePresentation":
                CeresFlightSpritePresentation.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoSpriteDefinitions":
                EndingLogoSpriteDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingFontAtlasExtractor":
                EndingFontAtlasExtractor.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSpriteCompiler":
                IntroCinematicSpriteCompiler.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapStaticPalettes":
                MapStaticPalettes.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsLabelCell":
                GameOptionsLabelCell.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseTileGrid":
                PauseTileGrid.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleCardFrame":
                TitleCardFrame.__StateRegister(registry);
                return true;
            // A case label and the type named in its body are written separately, and nothing in
            // the switch checks that they agree. Moving a type to another namespace or renaming it
            // therefore means editing its label by hand, or lookups by the new name will fall to
            // default.
            case "SuperMetroid.AssetExtraction.Frontend.ScreenPaletteColours":
                ScreenPaletteColours.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.CinematicGlowPaletteFxColorDefinition":
                CinematicGlowPaletteFxColorDefinition.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.TorizoBellyPaletteFxColorDefinitions":
                TorizoBellyPaletteFxColorDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlasPng":
                RoomFxBlockAnimationAtlasPng.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationSources":
                RoomFxBlockAnimationSources.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageTitlePresentation":
                GameplayMessageTitlePresentation.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.AppearanceOptions":
                AppearanceOptions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.DoorCapOrientations":
                DoorCapOrientations.__StateRegister(registry);
                return true;
            // The switch keeps no record of earlier calls, so asking for the same name twice calls
            // __StateRegister twice; any de-duplication is up to that method or the registry.
            case "SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundProgram":
                LibraryBackgroundProgram.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomCharacterAtlasPng":
                RoomCharacterAtlasPng.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectFrameImageFiles":
                RoomObjectFrameImageFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectSpeedBoosterVisualFiles":
                RoomObjectSpeedBoosterVisualFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteArtworkFiles":
                RoomStaticPaletteArtworkFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas":
                RoomTileCanvas.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomTilesetSets":
                RoomTilesetSets.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.SamusSuitColorFormat":
                SamusSuitColorFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.CrystalFlashColorDocument":
                CrystalFlashColorDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonLayoutDocument":
                SamusArmCannonLayoutDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBeamCombinationTableOrder":
                SamusBeamCombinationTableOrder.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemySpritemapDocument":
                EnemySpritemapDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.RoomBlockBehaviorCodec":
                RoomBlockBehaviorCodec.__StateRegister(registry);
                return true;
            // The last cases in this method register through the generic registry.Enum<T> instead
            // of a static method on the type, and they build the StateGraphName here.
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawner":
                // The StateGraphName receives the label text verbatim and an empty Type array, so
                // the registered name is identical to the name that was looked up.
                // Array.Empty<Type>() returns a shared cached empty array, so no array is
                // allocated per call. The false argument is passed to the registry unchanged and
                // is the same in every such case.
                registry.Enum<CommonSpawner>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawner", Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoLayer":
                // The string passed to StateGraphName repeats the case label; if the two ever
                // differed, the registry would receive a name other than the one the caller asked
                // for, so both copies have to change together.
                registry.Enum<EndingLogoLayer>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoLayer", Array.Empty<Type>()), false);
                return true;
            // A null, empty or unlisted name ends here; returning false with no registry call is
            // the only signal that this group does not contain the name.
            default:
                return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn8 over a different set of labels. No label in this method appears
    /// in DeclaredIn8, so for any given name at most one of the two methods returns true and
    /// performs a registration.
    /// </summary>
    private static bool DeclaredIn9(string name, IStateGraphRegistry registry)
    {
        // Worked example: "SuperMetroid.AssetExtraction.Samus.PlasmaWaveShape" matches none of the
        // class cases, reaches the enum case near the end, calls registry.Enum<PlasmaWaveShape>
        // and returns true. "SuperMetroid.AssetExtraction.Samus.Artwork.SamusSuitColorFormat"
        // matches nothing here and returns false, although DeclaredIn8 handles it.
        switch (name)
        {
            // As in DeclaredIn8, each class case passes the registry to the type's static
            // __StateRegister and returns true immediately, so later cases are never examined once
            // one matches.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresEscapeOverlays":
                CeresEscapeOverlays.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightMapDocument":
                CeresFlightMapDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorDrawingDefinitions":
                CeresFloorDrawingDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.IndexedPngImage":
                IndexedPngImage.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledPictureContent":
                InstalledPictureContent.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore":
                InstalledPictureStore.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicFastForwardOff":
                AudioMusicFastForwardOff.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioUploadManifestEntry":
                AudioUploadManifestEntry.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.PcmWaveFile":
                PcmWaveFile.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBeamColourFile":
                MotherBrainBeamColourFile.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyColorExtractor":
                CeresRidleyColorExtractor.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyMode7ColorDocument":
                CeresRidleyMode7ColorDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.KraidSourceDefinitions":
                KraidSourceDefinitions.__StateRegister(registry);
                return true;
            // Cartridge and CartridgeTables are different prefixes. A label carrying the wrong
            // one, or missing or adding a segment, does not fail to compile; it simply never
            // matches and the name falls to default.
            case "SuperMetroid.AssetExtraction.Cartridge.CartridgeWordReads":
                CartridgeWordReads.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Cartridge.CpuBusCell":
                CpuBusCell.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.DachoraColorFile":
                DachoraColorFile.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.FramePictures":
                FramePictures.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.GraphicsSetEnemy":
                GraphicsSetEnemy.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.GraphicsSetRows":
                GraphicsSetRows.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.MeltingGraphicsSource":
                MeltingGraphicsSource.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Escape.Artwork.EscapeTextPages":
                EscapeTextPages.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingScreenImage":
                EndingScreenImage.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroBackdropFiles":
                IntroBackdropFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationPictureSheetComposer":
                IntroNarrationPictureSheetComposer.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapStationLayoutDocument":
                MapStationLayoutDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.AreaMapCatalogFormat":
                AreaMapCatalogFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapSpriteDocument":
                MapSpriteDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitleFloorTileDefinitions":
                TitleFloorTileDefinitions.__StateRegister(registry);
                // A match returns before any later case is looked at, so a call costs one string
                // dispatch plus the single registration it selects.
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteExtractor":
                TitlePaletteExtractor.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOptionsSheetComposer":
                GameOptionsSheetComposer.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxHeatPulseColorDefinitions":
                PaletteFxHeatPulseColorDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudPresentationFile":
                GameplayHudPresentationFile.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Installation.GameContentIdentity":
                GameContentIdentity.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundClear":
                LibraryBackgroundClear.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapAtlas":
                RoomBackgroundTilemapAtlas.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomDoorListDefinitions":
                RoomDoorListDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectColoredDoorVisualFiles":
                RoomObjectColoredDoorVisualFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectCrocomireVisualFiles":
                RoomObjectCrocomireVisualFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomSkyTilemapArtworkFiles":
                RoomSkyTilemapArtworkFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusAnimationUnnamedRunDefinitions":
                SamusAnimationUnnamedRunDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverTile":
                SamusArmCannonCoverTile.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusAtmosphericArtworkFiles":
                SamusAtmosphericArtworkFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusDeathTileAtlasFormat":
                SamusDeathTileAtlasFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.World.RoomStates.RoomVisualLayoutSourceDefinitions":
                RoomVisualLayoutSourceDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.InstalledDocumentJsonContext":
                InstalledDocumentJsonContext.__StateRegister(registry);
                return true;
            // The closing cases register through registry.Enum<T>. As in DeclaredIn8, the
            // StateGraphName is built from text identical to the case label, with an empty Type
            // array and false as the last argument.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.PitchEnvelopeDirection":
                registry.Enum<PitchEnvelopeDirection>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.PitchEnvelopeDirection", Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBlockSet":
                // The type argument given to registry.Enum and the string inside StateGraphName
                // are kept in step only by hand. Changing one without the other registers a name
                // that no longer matches the type it describes.
                registry.Enum<RoomBlockSet>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomBlockSet", Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.PlasmaWaveShape":
                registry.Enum<PlasmaWaveShape>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.PlasmaWaveShape", Array.Empty<Type>()), false);
                return true;
            // An unmatched name ends here with false and no registry call. A name absent from both
            // methods gets false from each, which leaves the registry exactly as it was.
            default:
                return false;
        }
    }
}

/*
 * Maps a fully qualified type name to the one call that registers that type with an
 * IStateGraphRegistry, split across two lookup methods of the partial GeneratedStateGraph class.
 * Each method switches on the name string. A matching class case calls that class's static
 * __StateRegister with the registry, and a matching enum case calls the registry's generic Enum
 * method; either then returns true. An unmatched name returns false without touching the registry.
 * The two methods keep no state of their own: everything flows through the name and the registry
 * argument.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Areas.Escape;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.AssetExtraction.Audio;
using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain;
using SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork;
using SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Menus;
using SuperMetroid.AssetExtraction.Frontend.Pause;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.AssetExtraction.World.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Looks up name among the types in this group and runs that type's registration against
    /// __registry. The result tells the caller whether the name was handled here: true after
    /// exactly one registration call, false when no case matches. If a registration call throws,
    /// the exception escapes before the return, so true is never reported for a registration that
    /// failed.
    /// </summary>
    private static bool DeclaredIn34(string name, IStateGraphRegistry __registry)
    {
        // Matching is whole-string and case-sensitive. A name with different casing, a bare type
        // name such as "DspFlags", or one with trailing whitespace falls through to default. A
        // null name also reaches default, because no case here is labelled null, so the method
        // returns false rather than throwing.
        switch (name)
        {
            // Each class case passes the same registry instance to the type's own static
            // __StateRegister, which decides what gets registered; this method only chooses which
            // type's hook runs.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresWarningTextPageDefinitions":
                CeresWarningTextPageDefinitions.__StateRegister(__registry);
                return true;
            // Example: the name "SuperMetroid.AssetExtraction.Artwork.ObjectSelectionCodec" equals
            // this label, so ObjectSelectionCodec.__StateRegister(__registry) runs once and the
            // method returns true without looking at any later case.
            case "SuperMetroid.AssetExtraction.Artwork.ObjectSelectionCodec":
                ObjectSelectionCodec.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.DspFlags":
                DspFlags.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcPlayer":
                ManagedSpcPlayer.__StateRegister(__registry);
                return true;
            // Case labels within one switch must be distinct or the code does not compile, so a
            // name can select at most one registration in this method, and the order of the cases
            // does not change which call runs.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundStreamDefinitions":
                SpcSoundStreamDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBeamColourDocument":
                MotherBrainBeamColourDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork.PhantoonColorFormat":
                PhantoonColorFormat.__StateRegister(__registry);
                return true;
            // The label spells out the namespace as a string, while the call resolves the short
            // type name through the using directives above. If a type moves to another namespace,
            // the compiler still checks the call but not the string, so the label must be updated
            // by hand or lookups by the new name will return false.
            case "SuperMetroid.AssetExtraction.Bosses.CrocomireColorFile":
                CrocomireColorFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.KraidPaletteSources":
                KraidPaletteSources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.MagdollitePaletteCycleDocument":
                // Written fully qualified, this call binds to the Enemies.Artwork type whatever
                // same-named types the other using directives bring into scope, and it matches the
                // namespace in its label exactly.
                SuperMetroid.AssetExtraction.Enemies.Artwork.MagdollitePaletteCycleDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapSelection":
                EnemyProjectileSpritemapSelection.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyTileArtworkReader":
                EnemyTileArtworkReader.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.FrameColouringDefinitions":
                FrameColouringDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.GraphicsSetMemberCharacters":
                GraphicsSetMemberCharacters.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightPaletteFormat":
                CeresFlightPaletteFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCloudSpriteDocument":
                EndingCloudSpriteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingFloorMapDocument":
                EndingFloorMapDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingScreenInks":
                EndingScreenInks.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverPlacementDocument":
                GameOverPlacementDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.ImportIntroCinematicArtwork":
                ImportIntroCinematicArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCaretSpritePresentation":
                IntroCaretSpritePresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroDiscoveryActorSpriteDocument":
                IntroDiscoveryActorSpriteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainExplosionSpritePresentation":
                IntroMotherBrainExplosionSpritePresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainSpriteDocument":
                IntroMotherBrainSpriteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNextPageArrowSpriteFormat":
                IntroNextPageArrowSpriteFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroScientistSpriteFormat":
                IntroScientistSpriteFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapArrowFormat":
                MapArrowFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.InstalledAreaMapPresentation":
                InstalledAreaMapPresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapSpriteExtractor":
                MapSpriteExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Menus.MenuMissileSpriteDefinitions":
                MenuMissileSpriteDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitleSkipCopyrightColours":
                TitleSkipCopyrightColours.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxLayer3TilemapSources":
                RoomFxLayer3TilemapSources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxLiquidTilemapDefinitions":
                RoomFxLiquidTilemapDefinitions.__StateRegister(__registry);
                return true;
            // GameplayMessageNotice here and GameplayMessageNoticeDocument in DeclaredIn35 are
            // distinct keys. Because matching is whole-string, neither label matches the other's
            // name, even though one is a prefix of the other.
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageNotice":
                GameplayMessageNotice.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.MotherBrainGlassDrawKeys":
                MotherBrainGlassDrawKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectRuns":
                RoomObjectRuns.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomScrollOverreadFormat":
                RoomScrollOverreadFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomSkyTilemapFormat":
                RoomSkyTilemapFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.StationDrawKeys":
                StationDrawKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.StraddledShotReactions":
                StraddledShotReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.StraddledTerrainFormat":
                StraddledTerrainFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.GrappleSpriteDocument":
                GrappleSpriteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.GrappleTileSelection":
                GrappleTileSelection.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBodyPosePlacement":
                SamusBodyPosePlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemySpritemapSchema":
                EnemySpritemapSchema.__StateRegister(__registry);
                return true;
            // Enum types cannot declare static methods, so they have no __StateRegister hook. They
            // are registered through the registry's generic Enum method instead, with the enum as
            // the type argument.
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterCommand":
                // The string given to StateGraphName is a second copy of the case label, so a
                // rename must update both literals together. Array.Empty<Type>() supplies the
                // shared empty array instead of allocating a new one on every call.
                __registry.Enum<EscapeTypewriterCommand>(new StateGraphName("SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterCommand", Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomCharacterSet":
                __registry.Enum<RoomCharacterSet>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomCharacterSet", Array.Empty<Type>()), false);
                return true;
            // Reached for any name not listed above, null included. Nothing is registered, so
            // false means this call left the registry unchanged.
            default:
                return false;
        }
    }
    /// <summary>
    /// Same contract as DeclaredIn34 over a different set of names: one registration and true on a
    /// match, no side effect and false otherwise. Labels in the two methods are checked by separate
    /// switches, so the compiler would not flag a name present in both; if that happened, each
    /// method would register that name on its own call.
    /// </summary>
    private static bool DeclaredIn35(string name, IStateGraphRegistry __registry)
    {
        // Same exact, case-sensitive matching as in DeclaredIn34; a null name reaches default and
        // yields false.
        switch (name)
        {
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresDoorVisualFiles":
                CeresDoorVisualFiles.__StateRegister(__registry);
                return true;
            // Example: "SuperMetroid.AssetExtraction.Artwork.RgbaPngBuffers" runs
            // RgbaPngBuffers.__StateRegister(__registry) and returns true.
            // "SuperMetroid.AssetExtraction.Artwork.RgbaPngBuffer", without the final s, matches
            // nothing and returns false.
            case "SuperMetroid.AssetExtraction.Artwork.RgbaPngBuffers":
                RgbaPngBuffers.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SheetRowShade":
                SheetRowShade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteColourMathDefinitions":
                SpriteColourMathDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Assets.TileSheetDefinition":
                TileSheetDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedPcmSample":
                ManagedPcmSample.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectOpcodeShape":
                SoundEffectOpcodeShape.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionBundle":
                SpcMusicDefinitionBundle.__StateRegister(__registry);
                return true;
            // A JSON converter type is registered through the same static hook as the data types;
            // the switch treats every class the same way whatever its role.
            case "SuperMetroid.AssetExtraction.Audio.SoundEffectIdJsonConverter":
                SoundEffectIdJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.SpcAudioAssetExtractor":
                SpcAudioAssetExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.DraygonColorCatalog":
                // Fully qualified like the Magdollite case in DeclaredIn34, so the call binds to
                // Bosses.DraygonColorCatalog regardless of any other imported type with that name.
                SuperMetroid.AssetExtraction.Bosses.DraygonColorCatalog.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork.SporeSpawnColorFormat":
                SporeSpawnColorFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.BossBodyPicture":
                BossBodyPicture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryColorFormat":
                EnemyAuxiliaryColorFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EncounterArtworkDrawingDefinitions":
                EncounterArtworkDrawingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyCharacterBaseDefinitions":
                EnemyCharacterBaseDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemySpritemaps":
                EnemySpritemaps.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.GraphicsSetSheetSources":
                GraphicsSetSheetSources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.WreckedShipRoomEnemyGraphicsSetDefinitions":
                WreckedShipRoomEnemyGraphicsSetDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingExplosionSpriteDefinitions":
                EndingExplosionSpriteDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters":
                EndingObjectCharacters.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteDefinitions":
                EndingPaletteDefinitions.__StateRegister(__registry);
                return true;
            // This key is separate from IntroDiscoveryActorSpriteDocument in DeclaredIn34, just as
            // IntroNextPageArrowSpriteDefinitions below is separate from
            // IntroNextPageArrowSpriteFormat there; each name triggers only its own type's hook.
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroDiscoveryActorSpritePresentation":
                IntroDiscoveryActorSpritePresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNextPageArrowSpriteDefinitions":
                IntroNextPageArrowSpriteDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.WorldMapLabelFormat":
                WorldMapLabelFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankDocument":
                PauseReserveTankDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseFrameDefinitions":
                PauseFrameDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveDigitVisual":
                PauseReserveDigitVisual.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteFile":
                TitlePaletteFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxAtlasSegment":
                RoomFxAtlasSegment.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomPaletteFxProgram":
                RoomPaletteFxProgram.__StateRegister(__registry);
                return true;
            // The Hud types sit in consecutive cases, but each has its own label and hook.
            // Removing one of these types means deleting its whole case, label and call together,
            // or the call will no longer compile.
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts":
                GameplayHudArtworkParts.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudPresentationDocument":
                GameplayHudPresentationDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageNoticeDocument":
                GameplayMessageNoticeDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessagePanel":
                GameplayMessagePanel.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessagePanelPresentation":
                GameplayMessagePanelPresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegionDefinition":
                GameplayMessageTextRegionDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBlockSetKeys":
                RoomBlockSetKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomMetatileDocument":
                RoomMetatileDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawListExport":
                RoomObjectDrawListExport.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteImage":
                RoomStaticPaletteImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.InstalledSamusBody":
                InstalledSamusBody.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProgressionSliceLayout":
                ProgressionSliceLayout.__StateRegister(__registry);
                return true;
            // AssetExtractionJson sits directly in SuperMetroid.AssetExtraction, the namespace
            // this class is declared in, so it resolves without any using directive.
            case "SuperMetroid.AssetExtraction.AssetExtractionJson":
                AssetExtractionJson.__StateRegister(__registry);
                return true;
            // The only enum in this method. Like the enum cases in DeclaredIn34, it goes through
            // Enum<T> because an enum has no static hook, and its StateGraphName string must stay
            // identical to the label.
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTilePage":
                __registry.Enum<EscapeTimerTilePage>(new StateGraphName("SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTilePage", Array.Empty<Type>()), false);
                return true;
            // Unmatched names, null included, return false and register nothing.
            default:
                return false;
        }
    }
}

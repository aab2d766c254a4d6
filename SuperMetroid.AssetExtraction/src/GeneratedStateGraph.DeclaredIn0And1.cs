/*
 * Maps a fully qualified type name to that type's static __StateRegister call, so a registry can
 * be filled one type at a time from a name string. Each lookup method switches on the name. On a
 * match it invokes the matching type's registration hook with the caller's registry and returns
 * true. An unmatched name returns false and touches nothing. The registry is the only state
 * involved; it belongs to the caller, who passes the instance into whichever method it queries.
 * The using directives let the short type names in each case resolve without qualification.
 */
using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain;
using SuperMetroid.AssetExtraction.Compression;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Cinematics;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Menus;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.AssetExtraction.World.RoomStates;

namespace SuperMetroid.AssetExtraction;

/// <summary>
/// Generated registration of every state identity the producer constructs.
///
/// Every identity the assembly itself declares is registered against the constructing
/// type's full name.
/// </summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Looks up one name in the first group of registrations. The name must be the exact
    /// namespace-qualified type name, for example
    /// "SuperMetroid.AssetExtraction.Samus.GrappleSpriteStyle". A short name such as
    /// "GrappleSpriteStyle" matches nothing and returns false. A true result means the matching
    /// type's __StateRegister ran to completion against __registry. If that hook throws, the
    /// exception leaves this method and no result is returned. The method keeps no state of its
    /// own. Whether calling it twice for the same name is harmless depends on the registry and the
    /// hook, not on this code.
    /// </summary>
    private static bool DeclaredIn0(string name, IStateGraphRegistry __registry)
    {
        // A C# switch on a string compares with ordinal, case-sensitive equality, so a name that
        // differs only in letter case or has trailing whitespace falls to default. A null name
        // also matches no case constant and lands on default, returning false rather than
        // throwing.
        switch (name)
        {
            // Each case pairs a literal full name with the type it calls, and the two are not
            // linked. The type reference decides which hook runs, while the string decides what
            // the caller must pass. Renaming or moving a type updates the call through the
            // compiler but leaves the string as it was, so callers using the new name would then
            // get false. Keep the string in step with the type's real namespace, here Areas.Ceres.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresDoorVisualDocument":
                CeresDoorVisualDocument.__StateRegister(__registry);
                // C# forbids falling through from one case section into the next, so every section
                // must end in a jump. Returning right after the hook also keeps each name tied to
                // exactly one registration.
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteArtworkVariant":
                SpriteArtworkVariant.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicTables":
                SpcMusicTables.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork.PhantoonColorCatalog":
                PhantoonColorCatalog.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyFloorColorCatalog":
                CeresRidleyFloorColorCatalog.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.ComposedBossBodyPicture":
                ComposedBossBodyPicture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.PhantoonBg2FrameFiles":
                PhantoonBg2FrameFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.RoomObjectSourceDefinitions":
                RoomObjectSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Compression.SmCompression":
                SmCompression.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.ChozoAndTubeColorDocument":
                ChozoAndTubeColorDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyAuxiliaryColorDocument":
                EnemyAuxiliaryColorDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionSpriteDocument":
                CeresDestructionSpriteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionSpriteFrameDefinitions":
                CeresDestructionSpriteFrameDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightSpriteDefinitions":
                CeresFlightSpriteDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingLogoCrossfadeImage":
                EndingLogoCrossfadeImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingObjectArtworkFiles":
                EndingObjectArtworkFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingRewardIconCharacters":
                EndingRewardIconCharacters.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroScientistSpritePresentation":
                IntroScientistSpritePresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroCinematicPaletteDocument":
                IntroCinematicPaletteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.AreaMapDecodeRules":
                AreaMapDecodeRules.__StateRegister(__registry);
                return true;
            // This string places PauseSheetDefinitions directly under Frontend rather than
            // Frontend.Pause, although both namespaces are imported. The unqualified type
            // reference compiles only while exactly one imported namespace, or the file's own,
            // supplies a type of that name. Adding a same-named type to another imported namespace
            // would make this line ambiguous and stop compilation.
            case "SuperMetroid.AssetExtraction.Frontend.PauseSheetDefinitions":
                PauseSheetDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.PostCreditsIconGlarePaletteFxColorDefinitions":
                PostCreditsIconGlarePaletteFxColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianEscapeRedFlashPaletteFxColorDefinitions":
                TourianEscapeRedFlashPaletteFxColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionAmbientPaletteFxColorDefinition":
                ZebesExplosionAmbientPaletteFxColorDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxPaletteBlendDocument":
                RoomFxPaletteBlendDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudAutoReserveDocument":
                GameplayHudAutoReserveDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudIcon":
                GameplayHudIcon.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegion":
                GameplayMessageTextRegion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.BombTorizoHandDrawKeys":
                BombTorizoHandDrawKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomCharacterSetKeys":
                RoomCharacterSetKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectGreyDoorVisualFiles":
                RoomObjectGreyDoorVisualFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectShotBlockVisualFiles":
                RoomObjectShotBlockVisualFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.BeamPaletteDefinitions":
                BeamPaletteDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ChargeFlareSpriteExtractor":
                ChargeFlareSpriteExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.GrappleSpriteStyle":
                GrappleSpriteStyle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.GrappleSwingFrameDocument":
                GrappleSwingFrameDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.GrappleSwingFrameFile":
                GrappleSwingFrameFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileTrailAtlas":
                ProjectileTrailAtlas.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileTrailVisualDefinitions":
                ProjectileTrailVisualDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusAnimationUnnamedRun":
                SamusAnimationUnnamedRun.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusOverreadSourceDefinitions":
                SamusOverreadSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusSheetSources":
                SamusSheetSources.__StateRegister(__registry);
                return true;
            // This string has no segment after SuperMetroid.AssetExtraction, which is the
            // namespace this file declares. Types in that namespace are in scope here without any
            // using directive.
            case "SuperMetroid.AssetExtraction.StandardObjectArtworkSourceDefinitions":
                StandardObjectArtworkSourceDefinitions.__StateRegister(__registry);
                return true;

            // Unknown names return false and leave the registry untouched, so a miss has no side
            // effects. For example, "SuperMetroid.AssetExtraction.Video.CgramPalette" is not
            // listed in this switch, so this method returns false for it. The second lookup
            // matches that same string and registers CgramPalette.
            default:
                return false;
        }
    }

    /// <summary>
    /// Same contract as the first lookup, over its own set of names. Checked entry by entry, no
    /// name in this switch also appears in the first. Any given name therefore triggers a
    /// registration in at most one of the two methods, and which method holds a name does not
    /// change what gets registered.
    /// </summary>
    private static bool DeclaredIn1(string name, IStateGraphRegistry __registry)
    {
        switch (name)
        {
            // Case order has no effect on which hook runs, because each label is a distinct
            // constant. Repeating a name inside this one switch is a compile error. Nothing stops
            // the same name from being added to both methods, though, and each method would then
            // register it on its own.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresEscapeOverlayTilemapDocument":
                CeresEscapeOverlayTilemapDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledSheetManifest":
                InstalledSheetManifest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.PaintedSheet":
                PaintedSheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.PictureShadeKeys":
                PictureShadeKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SnesGraphics":
                SnesGraphics.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicInstructionKindKeys":
                AudioMusicInstructionKindKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackInstructionMetadata":
                AudioMusicTrackInstructionMetadata.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.PcmLoopEntry":
                PcmLoopEntry.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundLibraries":
                SpcSoundLibraries.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcVoices":
                SpcVoices.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidColors":
                KraidColors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainHealthPaletteDocument":
                MotherBrainHealthPaletteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EncounterArtworkUpload":
                EncounterArtworkUpload.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapDefinitions":
                EnemyProjectileSpritemapDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapFiles":
                EnemyProjectileSpritemapFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.SpawnedObjectSheetComposer":
                SpawnedObjectSheetComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresActorScreenCoordinate":
                CeresActorScreenCoordinate.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionActorLayoutFormat":
                CeresDestructionActorLayoutFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Cinematics.CinematicSpritemapSources":
                CinematicSpritemapSources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardSpriteDefinitions":
                EndingRewardSpriteDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextRegionDefinition":
                EndingTextRegionDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicCharacters":
                IntroCinematicCharacters.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroCinematicSpriteFrameExtractor":
                IntroCinematicSpriteFrameExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Menus.MenuRenderDefinitions":
                MenuRenderDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPageCells":
                GameOptionsPageCells.__StateRegister(__registry);
                // GameOptionsPageCells is the only entry in either method that registers a second
                // identity. After the outer type's own hook, its nested enum GameOptionsLabelRow
                // is registered directly through __registry.Enum. The enum's name joins the outer
                // and nested type with '+', the form .NET uses for nested types in Type.FullName,
                // so anything keyed on the enum must use that spelling and not a dot. Both
                // registrations run under the outer type's name alone.
                __registry.Enum<GameOptionsPageCells.GameOptionsLabelRow>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPageCells+GameOptionsLabelRow"), false);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsToggleLayout":
                GameOptionsToggleLayout.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsToggleVisualDocument":
                GameOptionsToggleVisualDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorFormat":
                PauseSelectorFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseSelectorExtractor":
                PauseSelectorExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleSheetInks":
                TitleSheetInks.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.NorfairEnvironmentalPaletteFxColorDefinition":
                NorfairEnvironmentalPaletteFxColorDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionForegroundPaletteFxColorDefinitions":
                ZebesExplosionForegroundPaletteFxColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationPictures":
                RoomFxBlockAnimationPictures.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.AppearanceAssignment":
                AppearanceAssignment.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapCell":
                RoomBackgroundTilemapCell.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomDoorBlockFiles":
                RoomDoorBlockFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomMetatileExtractor":
                RoomMetatileExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectElevatorPlatformVisualFiles":
                RoomObjectElevatorPlatformVisualFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteExtractor":
                RoomStaticPaletteExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.BeamPaletteExtractor":
                BeamPaletteExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonDescriptors":
                SamusArmCannonDescriptors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusOverreadDecoding":
                SamusOverreadDecoding.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusVisorColorDocument":
                SamusVisorColorDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Video.CgramPalette":
                CgramPalette.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.World.RoomStates.RoomStateDefinitions":
                RoomStateDefinitions.__StateRegister(__registry);
                return true;
            // Like the root-namespace entry in the first lookup, this name has no segment after
            // SuperMetroid.AssetExtraction. It relies on the file's own namespace for resolution
            // rather than on a using directive.
            case "SuperMetroid.AssetExtraction.GameplayBasePaletteFiles":
                GameplayBasePaletteFiles.__StateRegister(__registry);
                return true;
            // A miss ends here with false and no registry call. For example, passing
            // "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPageCells+GameOptionsLabelRow"
            // lands here. That enum has no case of its own and is only registered as a side effect
            // of its outer type's entry.
            default:
                return false;
        }
    }
}

/*
 * Maps a type's full name, given as a string, to the call that registers that type's state graph
 * with an IStateGraphRegistry. Each of the two methods holds one set of names. A match registers
 * the type and returns true. Any other name registers nothing and returns false. Class and struct
 * types register themselves through their own static __StateRegister method. Enum types are
 * registered directly through registry.Enum<T>, with a StateGraphName built from the same full
 * name and an empty Type array.
 */
using System;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction;

/// <summary>Registers the state graph types declared in this assembly, looked up by
/// their full type name.</summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Looks up one name among the first set of names and returns whether it was recognised. The
    /// result says only that a case label matched. Whatever the registration does, and whether it
    /// can fail, is decided by the __StateRegister method or registry.Enum that gets called.
    /// Calling this twice with the same name calls that registration twice. This method keeps no
    /// record of names already seen, so repeats are handled, or not, by the registry.
    /// </summary>
    private static bool DeclaredIn26(string name, IStateGraphRegistry registry)
    {
        // A C# switch on a string compares each label ordinally and case-sensitively against the
        // whole string. A name with different casing, extra whitespace or a generic suffix falls
        // through to default. So does a null name. The order of the cases does not change which
        // one matches, and the compiler rejects duplicate labels, so each name reaches exactly one
        // branch.
        switch (name)
        {
            // Each label is the type's namespace-qualified name as a literal. The call below names
            // the same type relative to SuperMetroid.AssetExtraction, where the enclosing
            // namespace lets the prefix be left off. Renaming or moving a type does not update the
            // literal, so the label must be edited by hand. If it is not, lookups by the new full
            // name silently return false.
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTilePageTransfers":
                // The type's own static method decides what it puts into the registry. This switch
                // only routes to it and then reports success with the return on the next line.
                Areas.Escape.EscapeTimerTilePageTransfers.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.BackgroundTile":
                Artwork.BackgroundTile.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.BackgroundTileWords":
                Artwork.BackgroundTileWords.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledBackgroundSetPositionDefinitions":
                Artwork.InstalledBackgroundSetPositionDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument":
                Artwork.InstalledSheetFrameDocument.__StateRegister(registry);
                return true;
            // Example: the name "SuperMetroid.AssetExtraction.Artwork.PaletteRgb5" matches here
            // exactly and calls Artwork.PaletteRgb5.__StateRegister. The name
            // "SuperMetroid.AssetExtraction.Artwork.paletteRgb5" differs only in casing and ends
            // in default with false.
            case "SuperMetroid.AssetExtraction.Artwork.PaletteRgb5":
                Artwork.PaletteRgb5.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.StoredMapsDocument":
                Artwork.StoredMapsDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDefinitionUploads":
                Audio.Synthesis.SpcDefinitionUploads.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDriverWrap":
                Audio.Synthesis.SpcDriverWrap.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectDefinitions":
                Audio.Synthesis.SpcSoundEffectDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectProgramCodec":
                Audio.Synthesis.SpcSoundEffectProgramCodec.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainRoomColorFormat":
                Bosses.MotherBrain.Artwork.MotherBrainRoomColorFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainDeathColorFile":
                Bosses.MotherBrain.MotherBrainDeathColorFile.__StateRegister(registry);
                return true;
            // This type sits directly in Bosses, below the deeper Bosses.MotherBrain entries above
            // it. The grouping is only for reading, since matching compares whole strings.
            case "SuperMetroid.AssetExtraction.Bosses.BossBodyPainter":
                Bosses.BossBodyPainter.__StateRegister(registry);
                return true;
            // CartridgeTables and Cartridge, on the next label, are separate namespaces. Because
            // matching compares whole strings, a name in one can never select the other's branch.
            case "SuperMetroid.AssetExtraction.CartridgeTables.CrocomireSourceDefinitions":
                CartridgeTables.CrocomireSourceDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Cartridge.CartridgeFormatDefinitions":
                Cartridge.CartridgeFormatDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Compression.SmCompressionCodes":
                Compression.SmCompressionCodes.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.MagdollitePaletteCycleFormat":
                Enemies.Artwork.MagdollitePaletteCycleFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingArtworkFormat":
                Enemies.CrocomireMeltingArtworkFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapDocument":
                Enemies.EnemyProjectileSpritemapDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemaps":
                Enemies.EnemyProjectileSpritemaps.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSetLists":
                Enemies.RoomEnemyGraphicsSetLists.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.SharedSpawnedSheets":
                Enemies.SharedSpawnedSheets.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.ZebesRevealArtwork":
                Frontend.CeresCinematics.Artwork.ZebesRevealArtwork.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectSourceArtwork":
                Frontend.Ending.Artwork.EndingObjectSourceArtwork.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingVramDestinationDefinitions":
                Frontend.Ending.EndingVramDestinationDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOver.GameOverTextStream":
                Frontend.GameOver.GameOverTextStream.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroDiscoveryActorSpriteDefinitions":
                Frontend.Intro.Artwork.IntroDiscoveryActorSpriteDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.CeresDestructionObjectPage":
                Frontend.Intro.CeresDestructionObjectPage.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroScenePictureSheetComposer":
                Frontend.Intro.IntroScenePictureSheetComposer.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.AreaMapDocumentCell":
                Frontend.Map.AreaMapDocumentCell.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.SceneColourFiles":
                Frontend.Map.SceneColourFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsLayoutFile":
                Frontend.Options.Artwork.GameOptionsLayoutFile.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorLayoutDocument":
                Frontend.Pause.Artwork.PauseSelectorLayoutDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitleGradientExtractor":
                Frontend.Title.TitleGradientExtractor.__StateRegister(registry);
                return true;
            // MenuPictureSheet and PauseSheetComposer live directly in Frontend, not in a Frontend
            // sub-namespace, and their labels carry that shorter path.
            case "SuperMetroid.AssetExtraction.Frontend.MenuPictureSheet":
                Frontend.MenuPictureSheet.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.PauseSheetComposer":
                Frontend.PauseSheetComposer.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxHeatProgramDefinition":
                Fx.PaletteFx.PaletteFxHeatProgramDefinition.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFxRecordShades":
                Fx.PaletteFxRecordShades.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxPaletteBlendDocumentRules":
                Fx.RoomFxPaletteBlendDocumentRules.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudStockCells":
                Hud.GameplayHudStockCells.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageNotices":
                Hud.GameplayMessageNotices.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.BlockBreakupStageKeys":
                Rooms.BlockBreakupStageKeys.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.DoorCapLookNames":
                Rooms.DoorCapLookNames.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundInstruction":
                Rooms.LibraryBackgroundInstruction.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapFormat":
                Rooms.RoomBackgroundTilemapFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectBotwoonWallVisualFiles":
                Rooms.RoomObjectBotwoonWallVisualFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectShapeRun":
                Rooms.RoomObjectShapeRun.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectTourianAccessVisualFiles":
                Rooms.RoomObjectTourianAccessVisualFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomSheetComposition":
                Rooms.RoomSheetComposition.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.CrystalFlashColorExtractor":
                Samus.CrystalFlashColorExtractor.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.HyperBeamFxColorFormat":
                Samus.HyperBeamFxColorFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Video.ColourWordCodec":
                Video.ColourWordCodec.__StateRegister(registry);
                return true;
            // This type is declared in SuperMetroid.AssetExtraction itself, so its label has no
            // further namespace segment and the call needs no qualifier.
            case "SuperMetroid.AssetExtraction.RoomObjectContentIdentity":
                RoomObjectContentIdentity.__StateRegister(registry);
                return true;
            // Enum types have no __StateRegister method of their own here, so they are registered
            // through the generic registry.Enum<T>. The enum is passed both as T and as the string
            // inside StateGraphName. That string repeats the case label verbatim, so a rename must
            // change the label, the type argument and the string together.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.BrrBlockEnd":
                // The final argument is true for this enum only. All the other enum registrations
                // in this file pass false. Its effect is defined by registry.Enum, so copying an
                // existing case for a new enum also copies this flag value.
                registry.Enum<Audio.Synthesis.BrrBlockEnd>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.BrrBlockEnd", Array.Empty<Type>()), true);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryMode":
                // Same shape as the case above but with false as the final argument. The empty
                // Type array from Array.Empty is a shared instance, so building this name
                // allocates no new array.
                registry.Enum<Audio.Synthesis.SoundLibraryMode>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryMode", Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryPalette":
                registry.Enum<Enemies.Artwork.EnemyAuxiliaryPalette>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryPalette", Array.Empty<Type>()), false);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.Artwork.CeresHazeColor":
                registry.Enum<Fx.Artwork.CeresHazeColor>(new StateGraphName("SuperMetroid.AssetExtraction.Fx.Artwork.CeresHazeColor", Array.Empty<Type>()), false);
                return true;
            // Reached for any name not listed above, including null, the empty string, different
            // casing and the names handled by DeclaredIn27. Nothing is passed to the registry on
            // this path.
            default:
                return false;
        }
    }

    /// <summary>
    /// Works the same way as DeclaredIn26, for the second set of names. It returns true after
    /// registering a recognised type and false for every other name, with no record kept between
    /// calls. The same rules apply to the labels. Each is a literal full name compared exactly, and
    /// any namespace or type rename must be reflected by hand.
    /// </summary>
    private static bool DeclaredIn27(string name, IStateGraphRegistry registry)
    {
        // Matching is again exact and case-sensitive. A null name goes to default rather than
        // throwing.
        switch (name)
        {
            // Example: "SuperMetroid.AssetExtraction.Areas.Ceres.CeresDoorSourceArtwork" matches
            // this label. The call resolves Areas.Ceres.CeresDoorSourceArtwork relative to
            // SuperMetroid.AssetExtraction, and then the method returns true.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresDoorSourceArtwork":
                Areas.Ceres.CeresDoorSourceArtwork.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledSheetDocument":
                Artwork.InstalledSheetDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.ObjectCharacterPlacement":
                Artwork.ObjectCharacterPlacement.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Assets.GameplayBasePaletteFormat":
                Assets.GameplayBasePaletteFormat.__StateRegister(registry);
                return true;
            // Types in the Assets namespace appear only in this method's set. Their labels use the
            // SuperMetroid.AssetExtraction.Assets prefix, and a name under any other namespace
            // with the same short type name does not match.
            case "SuperMetroid.AssetExtraction.Assets.PngWriter":
                Assets.PngWriter.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.AudioUploadAssetDefinition":
                Audio.AudioUploadAssetDefinition.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.InstalledLoopingSoundEffect":
                Audio.InstalledLoopingSoundEffect.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.SpcAudioClipRenderer":
                Audio.SpcAudioClipRenderer.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRoomColorExtractor":
                Bosses.MotherBrain.MotherBrainRoomColorExtractor.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyFloorColorFormat":
                Bosses.Ridley.Artwork.CeresRidleyFloorColorFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.KraidHeadTilemapFormat":
                Bosses.KraidHeadTilemapFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.SporeSpawnColorExtractor":
                Bosses.SporeSpawnColorExtractor.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.EscapeSourceDefinitions":
                CartridgeTables.EscapeSourceDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerKeys":
                Enemies.Artwork.CommonSpawnerKeys.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EncounterLookSteps":
                Enemies.EncounterLookSteps.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyBg2WriteDocument":
                Enemies.EnemyBg2WriteDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.GunshipLiftoffArtworkCatalog":
                Enemies.GunshipLiftoffArtworkCatalog.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.WorkRobotPaletteCycleDocument":
                Enemies.WorkRobotPaletteCycleDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionArtworkFile":
                Frontend.CeresCinematics.Artwork.CeresDestructionArtworkFile.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionMapDocument":
                Frontend.CeresCinematics.Artwork.CeresDestructionMapDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCloudSpriteFormat":
                Frontend.Ending.Artwork.EndingCloudSpriteFormat.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingFloorSceneCharacters":
                Frontend.Ending.EndingFloorSceneCharacters.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingPaletteSources":
                Frontend.Ending.EndingPaletteSources.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingSheetObjectSelectionDefinitions":
                Frontend.Ending.EndingSheetObjectSelectionDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverBabyPaletteName":
                Frontend.GameOver.Artwork.GameOverBabyPaletteName.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.AreaMapStockRules":
                Frontend.Map.AreaMapStockRules.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapPaletteCycleFile":
                Frontend.Map.MapPaletteCycleFile.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapTileCharacters":
                Frontend.Map.MapTileCharacters.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveLabelKeys":
                Frontend.Pause.Artwork.PauseReserveLabelKeys.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseWireframeDefinitions":
                Frontend.Pause.Artwork.PauseWireframeDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleGradientDocument":
                Frontend.Title.Artwork.TitleGradientDocument.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleScreenAmbientPaletteFxColorDefinitions":
                Frontend.Title.Artwork.TitleScreenAmbientPaletteFxColorDefinitions.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.TitleSheetComposer":
                Frontend.TitleSheetComposer.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.CeresCinematicLightPaletteFxColorDefinitions":
                Fx.PaletteFx.CeresCinematicLightPaletteFxColorDefinitions.__StateRegister(registry);
                return true;
            // The three Installation entries follow the same pattern. The literal full name routes
            // to that type's static registration method, and the branch returns true.
            case "SuperMetroid.AssetExtraction.Installation.EnemySheetFiles":
                Installation.EnemySheetFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Installation.GameplayPresentationIdentity":
                Installation.GameplayPresentationIdentity.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Installation.SpriteSheetFiles":
                Installation.SpriteSheetFiles.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapKeys":
                Rooms.RoomBackgroundTilemapKeys.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomCharacterAtlasExtractor":
                Rooms.RoomCharacterAtlasExtractor.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ChargeFlarePlacementFile":
                Samus.ChargeFlarePlacementFile.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBodySheetComposer":
                Samus.SamusBodySheetComposer.__StateRegister(registry);
                return true;
            case "SuperMetroid.AssetExtraction.Video.ScreenColourImage":
                Video.ScreenColourImage.__StateRegister(registry);
                return true;
            // The enum registrations in this method both pass false as the final argument to
            // registry.Enum. Each builds its StateGraphName from a string identical to its case
            // label, with an empty Type array.
            case "SuperMetroid.AssetExtraction.Artwork.PngRowFilter":
                registry.Enum<Artwork.PngRowFilter>(new StateGraphName("SuperMetroid.AssetExtraction.Artwork.PngRowFilter", Array.Empty<Type>()), false);
                return true;
            // As with every enum here, the type argument, the label and the StateGraphName string
            // must name the same enum for a lookup by this name to register it.
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsToggleState":
                registry.Enum<Frontend.Options.Artwork.GameOptionsToggleState>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsToggleState", Array.Empty<Type>()), false);
                return true;
            // Any name not in this method's set ends here, including those handled by
            // DeclaredIn26, so the registry is left unchanged and false is returned.
            default:
                return false;
        }
    }
}

/*
 * Maps a fully qualified type name to the call that registers that type with an
 * IStateGraphRegistry, split here into two lookup methods, each covering its own set of names. A
 * class name leads to that class's static __StateRegister with the registry passed through
 * unchanged. An enum name leads to the registry's generic Enum method, given a StateGraphName
 * built from the same text. Each method returns true once it has made a registration and false for
 * any name it does not list. No name appears in both methods.
 */
namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// The result tells whether this method handled the name: true means exactly one registration
    /// call was made with the given registry, false means the registry was not touched.
    /// </summary>
    private static bool DeclaredIn22(string name, global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // A switch on a string compares exact text, so case, spacing and every namespace segment
        // must match; a null or empty name reaches default and returns false.
        switch (name)
        {
            // Each class case calls the static __StateRegister of the type its label names, then
            // returns true; the return is required because C# sections cannot fall through to the
            // next case.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorAtlasRun": global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorAtlasRun.__StateRegister(__registry); return true;
            // Labels carry the full namespace path, here three segments below the root, so a short
            // type name on its own would never match.
            case "SuperMetroid.AssetExtraction.Areas.Tourian.Artwork.TourianStatueColorDefinitions": global::SuperMetroid.AssetExtraction.Areas.Tourian.Artwork.TourianStatueColorDefinitions.__StateRegister(__registry); return true;
            // The global:: qualifier resolves the type from the root namespace, so a type or
            // member named SuperMetroid in a nearer scope cannot capture the call.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectNoteShape": global::SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectNoteShape.__StateRegister(__registry); return true;
            // Types in a child namespace are listed before those in its parent, as Audio.Synthesis
            // comes before Audio; order does not change the result, because every label is
            // distinct.
            case "SuperMetroid.AssetExtraction.Audio.AudioClipManifest": global::SuperMetroid.AssetExtraction.Audio.AudioClipManifest.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.ChannelLoop": global::SuperMetroid.AssetExtraction.Audio.ChannelLoop.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireMeltBands": global::SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireMeltBands.__StateRegister(__registry); return true;
            // The label text and the called type are written separately: if a type moves, the call
            // fails to compile until it is updated, but the label only changes by hand, and a
            // lookup by the new name returns false until it does.
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.DachoraColorDocument": global::SuperMetroid.AssetExtraction.Enemies.Artwork.DachoraColorDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyTileSourceDefinitions": global::SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyTileSourceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyTileSources": global::SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyTileSources.__StateRegister(__registry); return true;
            // Every type listed must expose an accessible static __StateRegister that accepts
            // IStateGraphRegistry, or this file does not compile.
            case "SuperMetroid.AssetExtraction.Enemies.EnemyFrameDisplayDocument": global::SuperMetroid.AssetExtraction.Enemies.EnemyFrameDisplayDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyFrameDisplayFiles": global::SuperMetroid.AssetExtraction.Enemies.EnemyFrameDisplayFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.ZebesRevealArtworkFormat": global::SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.ZebesRevealArtworkFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.CreditsPresentation": global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.CreditsPresentation.__StateRegister(__registry); return true;
            // Two case labels with the same text would be a compile error, so a name can appear in
            // this switch only once.
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingSheetDraws": global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingSheetDraws.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingTextLayerDefinitions": global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTextLayerDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverSourcePresentation": global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverSourcePresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapHighlightTimingDocument": global::SuperMetroid.AssetExtraction.Frontend.Map.MapHighlightTimingDocument.__StateRegister(__registry); return true;
            // Pause.Artwork comes before Pause here, following the same child-before-parent order
            // as the other namespaces.
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabelPresentation": global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabelPresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.ShownEquipmentPageLabels": global::SuperMetroid.AssetExtraction.Frontend.Pause.ShownEquipmentPageLabels.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.CrateriaLightningPaletteFxColorDefinitions": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.CrateriaLightningPaletteFxColorDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.AnimatedTileVramDestinations": global::SuperMetroid.AssetExtraction.Fx.AnimatedTileVramDestinations.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFxScreenShades": global::SuperMetroid.AssetExtraction.Fx.PaletteFxScreenShades.__StateRegister(__registry); return true;
            // Several types from one namespace sit next to each other; keep a new entry with its
            // namespace so the list stays easy to scan.
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudDocumentDefinitions": global::SuperMetroid.AssetExtraction.Hud.GameplayHudDocumentDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Hud.HudTileAtlasFormat": global::SuperMetroid.AssetExtraction.Hud.HudTileAtlasFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.Artwork.AppearanceInputSpellings": global::SuperMetroid.AssetExtraction.Rooms.Artwork.AppearanceInputSpellings.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.ChozoStatueDrawKeys": global::SuperMetroid.AssetExtraction.Rooms.ChozoStatueDrawKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundProgramDefinitions": global::SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundProgramDefinitions.__StateRegister(__registry); return true;
            // The registry is passed as it came in, so whatever __StateRegister records goes into
            // the caller's registry and not into a copy.
            case "SuperMetroid.AssetExtraction.Rooms.RoomMetatileCatalog": global::SuperMetroid.AssetExtraction.Rooms.RoomMetatileCatalog.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectGrappleBlockVisualFiles": global::SuperMetroid.AssetExtraction.Rooms.RoomObjectGrappleBlockVisualFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectKraidVisualFiles": global::SuperMetroid.AssetExtraction.Rooms.RoomObjectKraidVisualFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomTerrainReaction": global::SuperMetroid.AssetExtraction.Rooms.RoomTerrainReaction.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.InstalledSamusHurtColors": global::SuperMetroid.AssetExtraction.Samus.Artwork.InstalledSamusHurtColors.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.PowerBombGlowColorExtractor": global::SuperMetroid.AssetExtraction.Samus.PowerBombGlowColorExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileTrailSourceDefinitions": global::SuperMetroid.AssetExtraction.Samus.ProjectileTrailSourceDefinitions.__StateRegister(__registry); return true;
            // Video.SnesVram registers through its own __StateRegister like every other class
            // entry in this method.
            case "SuperMetroid.AssetExtraction.Video.SnesVram": global::SuperMetroid.AssetExtraction.Video.SnesVram.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemySpritemapDefinitions": global::SuperMetroid.AssetExtraction.World.Artwork.EnemySpritemapDefinitions.__StateRegister(__registry); return true;
            // Enum cases come after all class cases and register through the registry's generic
            // Enum method, with a StateGraphName holding the same full name, an empty Type array
            // and false.
            case "SuperMetroid.AssetExtraction.Artwork.ComposedPixelKind": __registry.Enum<global::SuperMetroid.AssetExtraction.Artwork.ComposedPixelKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Artwork.ComposedPixelKind", global::System.Array.Empty<global::System.Type>()), false); return true;
            // The name appears twice on this line, once as the label and once inside
            // StateGraphName; the two must stay identical, or the registered name and the lookup
            // name will differ.
            case "SuperMetroid.AssetExtraction.Frontend.GameOver.GameOverTextElement": __registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.GameOver.GameOverTextElement>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.GameOver.GameOverTextElement", global::System.Array.Empty<global::System.Type>()), false); return true;
            // Any name not listed returns false without calling the registry.
            default: return false;
        }
    }

    /// <summary>
    /// This method uses the same contract as DeclaredIn22 for a different set of names: true after
    /// one registration and false with no registry call otherwise.
    /// </summary>
    private static bool DeclaredIn23(string name, global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // As above, the match is exact and ordinal; a null name falls to default.
        switch (name)
        {
            // Class entries run first, grouped by namespace with child namespaces before their
            // parents, as Areas.Ceres appears before Artwork.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightArtworkExtractor": global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightArtworkExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.PreColouredFade": global::SuperMetroid.AssetExtraction.Artwork.PreColouredFade.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.SheetPictureRegistry": global::SuperMetroid.AssetExtraction.Artwork.SheetPictureRegistry.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcAudioBackend": global::SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcAudioBackend.__StateRegister(__registry); return true;
            // Audio.Synthesis precedes Audio here as well, so a new Audio type belongs after
            // ManagedSpcAudioBackend.
            case "SuperMetroid.AssetExtraction.Audio.BrrHistory": global::SuperMetroid.AssetExtraction.Audio.BrrHistory.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidCutsceneColorDocument": global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidCutsceneColorDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBodyBg2FrameFiles": global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBodyBg2FrameFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadSourceDefinitions": global::SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadSourceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.CrocomireBg2FrameCatalog": global::SuperMetroid.AssetExtraction.Bosses.CrocomireBg2FrameCatalog.__StateRegister(__registry); return true;
            // CartridgeTables is listed before Cartridge, so the ordering here is not plain
            // alphabetical order of the full string.
            case "SuperMetroid.AssetExtraction.CartridgeTables.RidleySourceDefinitions": global::SuperMetroid.AssetExtraction.CartridgeTables.RidleySourceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.RoomFxBankSourceDefinitions": global::SuperMetroid.AssetExtraction.CartridgeTables.RoomFxBankSourceDefinitions.__StateRegister(__registry); return true;
            // Cartridge.SnesAddress registers like any class entry, through its own static
            // __StateRegister.
            case "SuperMetroid.AssetExtraction.Cartridge.SnesAddress": global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.DachoraColorCatalog": global::SuperMetroid.AssetExtraction.Enemies.Artwork.DachoraColorCatalog.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.PlacedCommonSpawner": global::SuperMetroid.AssetExtraction.Enemies.Artwork.PlacedCommonSpawner.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Corpses.DeadMonsterRowUploadDefinitions": global::SuperMetroid.AssetExtraction.Enemies.Corpses.DeadMonsterRowUploadDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Corpses.DeadTourianCorpses": global::SuperMetroid.AssetExtraction.Enemies.Corpses.DeadTourianCorpses.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapCatalog": global::SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapCatalog.__StateRegister(__registry); return true;
            // The registry reaches each __StateRegister unchanged, so registration goes into the
            // instance the caller supplied.
            case "SuperMetroid.AssetExtraction.Enemies.RoomEnemyDefinitionImporter": global::SuperMetroid.AssetExtraction.Enemies.RoomEnemyDefinitionImporter.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresRevealActorLayoutFile": global::SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresRevealActorLayoutFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectArtworkParts": global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectArtworkParts.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingFloorCharacters": global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingFloorCharacters.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingFloorSources": global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingFloorSources.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicArtworkFormat": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicArtworkFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainExplosionSpriteDefinitions": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainExplosionSpriteDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNextPageArrowSpriteDocument": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNextPageArrowSpriteDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroBackdropDocument": global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroBackdropDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroSpriteSheetComposer": global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroSpriteSheetComposer.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.ImportedAreaMap": global::SuperMetroid.AssetExtraction.Frontend.Map.ImportedAreaMap.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.ImportPresentationCharacters": global::SuperMetroid.AssetExtraction.Frontend.Map.ImportPresentationCharacters.__StateRegister(__registry); return true;
            // This type sits directly in Frontend, after the Frontend child namespaces Ending,
            // Intro and Map.
            case "SuperMetroid.AssetExtraction.Frontend.FileSelectPresentationExtractor": global::SuperMetroid.AssetExtraction.Frontend.FileSelectPresentationExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.MaridiaEnvironmentalPaletteFxColorDefinition": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.MaridiaEnvironmentalPaletteFxColorDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.OldTourianEscapeAccentPaletteFxColorDefinition": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.OldTourianEscapeAccentPaletteFxColorDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlasExtractor": global::SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlasExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudArtwork": global::SuperMetroid.AssetExtraction.Hud.GameplayHudArtwork.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Installation.RoomBlockSheetFiles": global::SuperMetroid.AssetExtraction.Installation.RoomBlockSheetFiles.__StateRegister(__registry); return true;
            // Each label is a full namespace path, so Progression.AreaMapPages matches only that
            // exact text.
            case "SuperMetroid.AssetExtraction.Progression.AreaMapPages": global::SuperMetroid.AssetExtraction.Progression.AreaMapPages.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectDownwardGateVisualFiles": global::SuperMetroid.AssetExtraction.Rooms.RoomObjectDownwardGateVisualFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectEscapeGateVisualFiles": global::SuperMetroid.AssetExtraction.Rooms.RoomObjectEscapeGateVisualFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectSetupBlockFiles": global::SuperMetroid.AssetExtraction.Rooms.RoomObjectSetupBlockFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomSkyTilemaps": global::SuperMetroid.AssetExtraction.Rooms.RoomSkyTilemaps.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteFile": global::SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.BeamTileAtlas": global::SuperMetroid.AssetExtraction.Samus.BeamTileAtlas.__StateRegister(__registry); return true;
            // Every entry must name an accessible static __StateRegister that takes
            // IStateGraphRegistry, or the file fails to compile.
            case "SuperMetroid.AssetExtraction.Samus.GrappleTileSetKey": global::SuperMetroid.AssetExtraction.Samus.GrappleTileSetKey.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.InstalledGrappleSprites": global::SuperMetroid.AssetExtraction.Samus.InstalledGrappleSprites.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileTrailExtractor": global::SuperMetroid.AssetExtraction.Samus.ProjectileTrailExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileTrailSources": global::SuperMetroid.AssetExtraction.Samus.ProjectileTrailSources.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusAtmosphereSheetComposer": global::SuperMetroid.AssetExtraction.Samus.SamusAtmosphereSheetComposer.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBeamColours": global::SuperMetroid.AssetExtraction.Samus.SamusBeamColours.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusEquipmentWordCodec": global::SuperMetroid.AssetExtraction.Samus.SamusEquipmentWordCodec.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusHurtColorDocument": global::SuperMetroid.AssetExtraction.Samus.SamusHurtColorDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusVisorColorExtractor": global::SuperMetroid.AssetExtraction.Samus.SamusVisorColorExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Video.BgCharacterUpload": global::SuperMetroid.AssetExtraction.Video.BgCharacterUpload.__StateRegister(__registry); return true;
            // Video entries are listed before World, keeping the namespace order used throughout.
            case "SuperMetroid.AssetExtraction.Video.TilemapScreenGeometry": global::SuperMetroid.AssetExtraction.Video.TilemapScreenGeometry.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemyFrameBindingRules": global::SuperMetroid.AssetExtraction.World.Artwork.EnemyFrameBindingRules.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemySpritemapFrameList": global::SuperMetroid.AssetExtraction.World.Artwork.EnemySpritemapFrameList.__StateRegister(__registry); return true;
            // Root-namespace types come last among the class entries, with only
            // SuperMetroid.AssetExtraction before the type name.
            case "SuperMetroid.AssetExtraction.GameplayBasePalette": global::SuperMetroid.AssetExtraction.GameplayBasePalette.__StateRegister(__registry); return true;
            // As in DeclaredIn22, enums are registered through Enum with a StateGraphName built
            // from the label text, an empty Type array and false.
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectTransfer": __registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectTransfer>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectTransfer", global::System.Array.Empty<global::System.Type>()), false); return true;
            // The label and the StateGraphName text must change together if LabelAttributes is
            // moved or renamed.
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.LabelAttributes": __registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.LabelAttributes>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.LabelAttributes", global::System.Array.Empty<global::System.Type>()), false); return true;
            // Unlisted names return false and leave the registry untouched.
            default: return false;
        }
    }
}

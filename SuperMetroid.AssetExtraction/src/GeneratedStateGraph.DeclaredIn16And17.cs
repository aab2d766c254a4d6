/*
 * Maps a fully qualified type name to that type's registration against a shared
 * IStateGraphRegistry, using two private lookup methods, DeclaredIn16 and DeclaredIn17, that work
 * the same way. Each is a switch on the name string. A match either calls the named type's static
 * __StateRegister with the registry, or, for the three types handled differently, calls the
 * registry's generic Enum method with a StateGraphName built from that same name, and then returns
 * true. A name the method does not recognise falls through to false with no side effect. Neither
 * method keeps state, so only the registry carries anything from one call to the next.
 */
namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns whether name is one of the 58 type names this method handles, and runs that type's
    /// registration before returning true. Matching uses the exact, case-sensitive, ordinal
    /// comparison that C# applies to a switch on string, so the name must be the full
    /// namespace-qualified form. "SuperMetroid.AssetExtraction.Samus.SamusBodyPicture" matches,
    /// while "SamusBodyPicture" or a lower-cased spelling returns false. Nothing here checks
    /// whether a name was handled before, so passing the same name twice runs its registration
    /// twice against the same registry.
    /// </summary>
    private static bool DeclaredIn16(string name, global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // A null name matches no case, because every label is a non-null constant, so it reaches
        // the false return without throwing; an empty string does the same. C# requires case
        // labels in one switch to be distinct, so each name selects at most one registration, and
        // reordering the cases does not change which one runs.
        switch (name)
        {
            // Each ordinary entry passes the caller's registry, unchanged, to a static
            // __StateRegister member on the type the label names, then returns true. The label
            // string and the called type spell the same full name, so moving or renaming a type
            // means updating both; if only the call changes, the old name stays as the key. If
            // __StateRegister throws, the exception leaves this method before the return, so the
            // caller never gets true for that name.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresDestructionArtworkExtractor": global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresDestructionArtworkExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerPresentationDocument": global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerPresentationDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTilePages": global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTilePages.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.PicturePageShelves": global::SuperMetroid.AssetExtraction.Artwork.PicturePageShelves.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.ShadedSheets": global::SuperMetroid.AssetExtraction.Artwork.ShadedSheets.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetStore": global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetStore.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPlayPhrase": global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPlayPhrase.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundLibraryMetadata": global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundLibraryMetadata.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundProgramMetadata": global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundProgramMetadata.__StateRegister(__registry); return true;
            // MusicPortCommands is registered through its own __StateRegister here. The singular
            // MusicPortCommand at the end of this switch goes through the registry's Enum method
            // instead. The two labels differ only by the trailing s, and whole-string matching
            // keeps them apart.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.MusicPortCommands": global::SuperMetroid.AssetExtraction.Audio.Synthesis.MusicPortCommands.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspControls": global::SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspControls.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.Crocomire.CrocomireSkeletonCharacterDefinitions": global::SuperMetroid.AssetExtraction.Bosses.Crocomire.CrocomireSkeletonCharacterDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRoomFlashSourceDefinitions": global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRoomFlashSourceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyColorDocument": global::SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyColorDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyGetawayBoostDelayFiles": global::SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyGetawayBoostDelayFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.BossRoomCharacters": global::SuperMetroid.AssetExtraction.Bosses.BossRoomCharacters.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.PhantoonBg2FrameDefinitions": global::SuperMetroid.AssetExtraction.Bosses.PhantoonBg2FrameDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.SporeSpawnColorFile": global::SuperMetroid.AssetExtraction.Bosses.SporeSpawnColorFile.__StateRegister(__registry); return true;
            // CartridgeTables here and Cartridge on the next line are different namespace segments
            // in these keys. Only whole names are compared, so a key must carry the exact
            // namespace its type is declared in.
            case "SuperMetroid.AssetExtraction.CartridgeTables.HudSourceDefinitions": global::SuperMetroid.AssetExtraction.CartridgeTables.HudSourceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Cartridge.CartridgePaletteImporter": global::SuperMetroid.AssetExtraction.Cartridge.CartridgePaletteImporter.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Cartridge.LoRomMemoryBankLayout": global::SuperMetroid.AssetExtraction.Cartridge.LoRomMemoryBankLayout.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.SpawnedObjectFrameDefinitions": global::SuperMetroid.AssetExtraction.Enemies.Artwork.SpawnedObjectFrameDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyBg2FrameDocument": global::SuperMetroid.AssetExtraction.Enemies.EnemyBg2FrameDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyOverreadSourceDefinitions": global::SuperMetroid.AssetExtraction.Enemies.EnemyOverreadSourceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Cinematics.CinematicSpritemapSource": global::SuperMetroid.AssetExtraction.Frontend.Cinematics.CinematicSpritemapSource.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingBackdropDocument": global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingBackdropDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingBackdropFiles": global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingBackdropFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingSpriteSheetComposer": global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingSpriteSheetComposer.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectLayoutDocument": global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectLayoutDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroFamilyColourings": global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroFamilyColourings.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationGlyphTiles": global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationGlyphTiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.AreaMapExplorationRules": global::SuperMetroid.AssetExtraction.Frontend.Map.AreaMapExplorationRules.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapSaveMarkerFile": global::SuperMetroid.AssetExtraction.Frontend.Map.MapSaveMarkerFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapStationLayoutFile": global::SuperMetroid.AssetExtraction.Frontend.Map.MapStationLayoutFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.WorldMapCharacters": global::SuperMetroid.AssetExtraction.Frontend.Map.WorldMapCharacters.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPresentationDocument": global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPresentationDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPresentationFormat": global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPresentationFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseEquipmentLabelExtractor": global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseEquipmentLabelExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveUiExtractor": global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveUiExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.OldTourianEscapeRedFlashPaletteFxColorDefinitions": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.OldTourianEscapeRedFlashPaletteFxColorDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFxRecordSourceDefinitions": global::SuperMetroid.AssetExtraction.Fx.PaletteFxRecordSourceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument": global::SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageButtonGlyphs": global::SuperMetroid.AssetExtraction.Hud.GameplayMessageButtonGlyphs.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageGlyphs": global::SuperMetroid.AssetExtraction.Hud.GameplayMessageGlyphs.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageNoticePresentation": global::SuperMetroid.AssetExtraction.Hud.GameplayMessageNoticePresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignmentJsonConverter": global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignmentJsonConverter.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.BlockArrangementKeys": global::SuperMetroid.AssetExtraction.Rooms.BlockArrangementKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.CharacterSpan": global::SuperMetroid.AssetExtraction.Rooms.CharacterSpan.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.GrappleSheetComposer": global::SuperMetroid.AssetExtraction.Samus.GrappleSheetComposer.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.HitBurstSpriteExtractor": global::SuperMetroid.AssetExtraction.Samus.HitBurstSpriteExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileSheetComposer": global::SuperMetroid.AssetExtraction.Samus.ProjectileSheetComposer.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverCharacters": global::SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverCharacters.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBodyCompositions": global::SuperMetroid.AssetExtraction.Samus.SamusBodyCompositions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBodyPicture": global::SuperMetroid.AssetExtraction.Samus.SamusBodyPicture.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusVisorColorFile": global::SuperMetroid.AssetExtraction.Samus.SamusVisorColorFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.XrayRevealVisualFiles": global::SuperMetroid.AssetExtraction.Samus.XrayRevealVisualFiles.__StateRegister(__registry); return true;
            // InstalledArtworkContentIdentity is declared directly in
            // SuperMetroid.AssetExtraction, so its key has no area segment after that prefix. It
            // is still registered through __StateRegister like the entries above it.
            case "SuperMetroid.AssetExtraction.InstalledArtworkContentIdentity": global::SuperMetroid.AssetExtraction.InstalledArtworkContentIdentity.__StateRegister(__registry); return true;
            // This type has no __StateRegister call. The registry's generic Enum method is called
            // directly, with the type as its type argument, a new StateGraphName built from the
            // same literal as the label, and false as the second argument. Because the call is
            // made on __registry itself, a null registry throws NullReferenceException here; for
            // the other entries, the effect of a null registry depends on each __StateRegister.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.MusicPortCommand": __registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.MusicPortCommand>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.MusicPortCommand"), false); return true;
        }
        // Reached only when name matched none of the 58 labels. Nothing has been called on the
        // registry, so false means no registration ran and the registry is untouched.
        return false;
    }

    /// <summary>
    /// Works like DeclaredIn16 over a different set of 49 names: 47 go to __StateRegister and 2 go
    /// to the registry's Enum method. The two switches share no label, so each full name is handled
    /// by at most one of them. If a name were added to both, each method would register it on its
    /// own whenever it was called with that name.
    /// </summary>
    private static bool DeclaredIn17(string name, global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Several labels here are close to labels in DeclaredIn16, such as SporeSpawnColorDocument
        // here against SporeSpawnColorFile there, and EnemyBg2FrameFiles against
        // EnemyBg2FrameDocument. Whole-string matching sends each to its own type, so the caller
        // must pass the exact full name of the type it means.
        switch (name)
        {
            // Each call names the same type as its label and starts with global::. That makes the
            // name resolve from the global namespace, so a namespace or type called SuperMetroid
            // nested inside SuperMetroid.AssetExtraction cannot capture the reference and bind the
            // call to something else.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSampleMetadata": global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSampleMetadata.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.DriverTempoBeats": global::SuperMetroid.AssetExtraction.Audio.DriverTempoBeats.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.MusicTrackRendering": global::SuperMetroid.AssetExtraction.Audio.MusicTrackRendering.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidCutsceneColorCatalog": global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidCutsceneColorCatalog.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainDeathColorDocument": global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainDeathColorDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.ComposedBossBodySheet": global::SuperMetroid.AssetExtraction.Bosses.ComposedBossBodySheet.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.PhantoonSheetShades": global::SuperMetroid.AssetExtraction.Bosses.PhantoonSheetShades.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.SporeSpawnColorDocument": global::SuperMetroid.AssetExtraction.Bosses.SporeSpawnColorDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.TitleSourceDefinitions": global::SuperMetroid.AssetExtraction.CartridgeTables.TitleSourceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryColorCatalog": global::SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryColorCatalog.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyBg2FrameFiles": global::SuperMetroid.AssetExtraction.Enemies.EnemyBg2FrameFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemySheetRowDefinitions": global::SuperMetroid.AssetExtraction.Enemies.EnemySheetRowDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.GraphicsSetCharacterLayout": global::SuperMetroid.AssetExtraction.Enemies.GraphicsSetCharacterLayout.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.GunshipLiftoffTransferDefinitions": global::SuperMetroid.AssetExtraction.Enemies.GunshipLiftoffTransferDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.ImportEnemyArtwork": global::SuperMetroid.AssetExtraction.Enemies.ImportEnemyArtwork.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSetDefinitions": global::SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSetDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.SpriteCharacterTableLayout": global::SuperMetroid.AssetExtraction.Enemies.SpriteCharacterTableLayout.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.CreditsPresentationDefinitions": global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.CreditsPresentationDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferArtwork": global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferArtwork.__StateRegister(__registry); return true;
            // IntroNarrationGlyphs is keyed under Frontend.Intro.Artwork. The similarly named
            // IntroNarrationGlyphTiles in DeclaredIn16 sits one level up, in Frontend.Intro. Both
            // the namespace path and the type name must match for either entry to run.
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNarrationGlyphs": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNarrationGlyphs.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroRinkaSpritePresentation": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroRinkaSpritePresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationScriptPage": global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationScriptPage.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapPaletteCycle": global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapPaletteCycle.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSaveMarkerDocument": global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSaveMarkerDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapCellSource": global::SuperMetroid.AssetExtraction.Frontend.Map.MapCellSource.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapSpriteFrameName": global::SuperMetroid.AssetExtraction.Frontend.Map.MapSpriteFrameName.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Menus.MenuMissileSpritemaps": global::SuperMetroid.AssetExtraction.Frontend.Menus.MenuMissileSpritemaps.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsLanguagePaletteRegion": global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsLanguagePaletteRegion.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPlacementDocument": global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPlacementDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseBackdropPresentation": global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseBackdropPresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentBaseDefinitions": global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentBaseDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveArrowColours": global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveArrowColours.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankLayoutFile": global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankLayoutFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitleGradientDecoder": global::SuperMetroid.AssetExtraction.Frontend.Title.TitleGradientDecoder.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitleGradientFile": global::SuperMetroid.AssetExtraction.Frontend.Title.TitleGradientFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitleGraphicsExtractor": global::SuperMetroid.AssetExtraction.Frontend.Title.TitleGraphicsExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxLayer3Pages": global::SuperMetroid.AssetExtraction.Fx.RoomFxLayer3Pages.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageTitleExtractor": global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTitleExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.InventoriedRoomState": global::SuperMetroid.AssetExtraction.Rooms.InventoriedRoomState.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleDrawFrame": global::SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleDrawFrame.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.InstalledBeamPalettes": global::SuperMetroid.AssetExtraction.Samus.Artwork.InstalledBeamPalettes.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.GrappleTileDefinitions": global::SuperMetroid.AssetExtraction.Samus.GrappleTileDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileObjectPageDefinitions": global::SuperMetroid.AssetExtraction.Samus.ProjectileObjectPageDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusSheetInputs": global::SuperMetroid.AssetExtraction.Samus.SamusSheetInputs.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Video.GameplayColourPositionDefinitions": global::SuperMetroid.AssetExtraction.Video.GameplayColourPositionDefinitions.__StateRegister(__registry); return true;
            // RoomLevelWordCodec and the entry after it are declared directly in
            // SuperMetroid.AssetExtraction, so their keys are one segment shorter than most here.
            // "RoomLevelWordCodec" on its own still returns false.
            case "SuperMetroid.AssetExtraction.RoomLevelWordCodec": global::SuperMetroid.AssetExtraction.RoomLevelWordCodec.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.TourianStatueColorExtractor": global::SuperMetroid.AssetExtraction.TourianStatueColorExtractor.__StateRegister(__registry); return true;
            // The last two entries both go through the registry's Enum method, the same way as
            // MusicPortCommand in DeclaredIn16, each with a StateGraphName built from its label
            // and false as the second argument. A new StateGraphName is built on every matching
            // call rather than kept, so repeated lookups of the same name build it again each
            // time.
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpriteSheet": __registry.Enum<global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpriteSheet>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpriteSheet"), false); return true;
            // RottingCorpseSpecies is the only key under Enemies.Corpses in either method, so its
            // full name is the only way to reach its registration here.
            case "SuperMetroid.AssetExtraction.Enemies.Corpses.RottingCorpseSpecies": __registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.Corpses.RottingCorpseSpecies>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Enemies.Corpses.RottingCorpseSpecies"), false); return true;
        }
        // Reached for every name outside the 49 labels above, including names that DeclaredIn16
        // handles. The two switches are independent, so a false from one says nothing about the
        // other.
        return false;
    }
}

/*
 * Maps a type's full name to the call that registers that type with an IStateGraphRegistry, so a
 * caller that holds only a name string can have that one type registered. Two private static
 * lookups have the same shape. Each one switches on the exact name, runs the matching registration
 * against the registry it was given, and returns true. If the name is not one of its cases, it
 * returns false. Most types register through their own static __StateRegister. Enums are
 * registered directly through the registry's Enum method. Neither method keeps any state; every
 * effect goes to the registry passed in.
 */
namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Handles one fixed set of names. It returns true after registering the matching type and
    /// false otherwise, so the bool tells the caller whether this set owned the name. The compiler
    /// rejects duplicate case labels, so a name can match at most one case here. Nothing here stops
    /// the same name from also appearing as a case in DeclaredIn6.
    /// </summary>
    private static bool DeclaredIn7(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // A C# string switch compares with ordinal, case-sensitive equality. The name must match a
        // label character for character, including the full namespace and any '+' used for a
        // nested type. A null name matches no label, falls to default and returns false.
        switch (name)
        {
            // Each label spells the type's full name as a string literal, separate from the type
            // reference in the call below it. If a type is moved or renamed, the call stops
            // compiling, but the label silently keeps the old name. Change both together, or
            // lookups by the new name will return false.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresDoorVisuals":
                // Registration goes through the type's own static __StateRegister, which gets the
                // same registry instance. What it adds to the registry is decided inside that
                // type, not here.
                SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresDoorVisuals.__StateRegister(__registry);
                // Returning straight after the call means one lookup registers exactly one type.
                // The Crocomire colour catalog case below is the exception: it also registers a
                // nested enum.
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerLayoutDefinitions":
                SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerLayoutDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerSheetComposer":
                SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerSheetComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterExtractor":
                SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterTileDefinitions":
                SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterTileDefinitions.__StateRegister(__registry);
                return true;
            // FloorSheetComposer sits in the Artwork namespace, as does RepeatingFloors in
            // DeclaredIn6. Each label must carry the namespace the type is really declared in,
            // because a label with the wrong namespace never matches.
            case "SuperMetroid.AssetExtraction.Artwork.FloorSheetComposer":
                SuperMetroid.AssetExtraction.Artwork.FloorSheetComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcFixedPoint":
                SuperMetroid.AssetExtraction.Audio.Synthesis.SpcFixedPoint.__StateRegister(__registry);
                return true;
            // PcmSamples sits one namespace above Audio.Synthesis, where SpcFixedPoint just above
            // it lives. The label must reflect that shorter path exactly.
            case "SuperMetroid.AssetExtraction.Audio.PcmSamples":
                SuperMetroid.AssetExtraction.Audio.PcmSamples.__StateRegister(__registry);
                return true;
            // Asking for CrocomireColorCatalog registers two things in order: first the class
            // through its __StateRegister, then its nested Band enum through the registry's Enum
            // method.
            case "SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireColorCatalog":
                SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireColorCatalog.__StateRegister(__registry);
                // The nested enum's graph name joins the outer and inner type with '+', the same
                // form Type.FullName gives nested types. No case in this file uses that '+Band'
                // name as its label, so looking Band up by its own name returns false from both
                // methods here. Band gets registered only as a side effect of looking up the outer
                // class. The second argument is false for every enum registration in this file,
                // and its meaning is defined by the registry.
                __registry.Enum<SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireColorCatalog.Band>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireColorCatalog+Band"), false);
                // True is returned only after both calls have run, so a true result here means the
                // class and its nested enum were both handed to the registry.
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Crocomire.CrocomireSkeletonArtwork":
                SuperMetroid.AssetExtraction.Bosses.Crocomire.CrocomireSkeletonArtwork.__StateRegister(__registry);
                return true;
            // KraidHealthSequenceBand sits in Bosses.Kraid, while KraidWorkingMap below sits
            // directly in Bosses. Kraid types are spread over several namespaces, so each label
            // has to be checked against where its type is declared.
            case "SuperMetroid.AssetExtraction.Bosses.Kraid.KraidHealthSequenceBand":
                SuperMetroid.AssetExtraction.Bosses.Kraid.KraidHealthSequenceBand.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainBodyFrameDefinitions":
                SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainBodyFrameDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainHealthPaletteExtractor":
                SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainHealthPaletteExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadFormat":
                SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.BossSheetShades":
                SuperMetroid.AssetExtraction.Bosses.BossSheetShades.__StateRegister(__registry);
                return true;
            // This label is Bosses.KraidWorkingMap with no Kraid sub-namespace. A name built as
            // Bosses.Kraid.KraidWorkingMap would match no case.
            case "SuperMetroid.AssetExtraction.Bosses.KraidWorkingMap":
                SuperMetroid.AssetExtraction.Bosses.KraidWorkingMap.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.CeresSourceDefinitions":
                SuperMetroid.AssetExtraction.CartridgeTables.CeresSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.GameplayMessageRoutineWords":
                SuperMetroid.AssetExtraction.CartridgeTables.GameplayMessageRoutineWords.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout":
                SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.CrateriaRoomEnemyGraphicsSetDefinitions":
                SuperMetroid.AssetExtraction.Enemies.CrateriaRoomEnemyGraphicsSetDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyBg2Frames":
                SuperMetroid.AssetExtraction.Enemies.EnemyBg2Frames.__StateRegister(__registry);
                return true;
            // DeclaredIn6 has a separate case for the similar name EnemyExtendedFrameFiles. Exact
            // matching keeps the two apart, and a name that drops or adds a word matches neither
            // and gets false from both methods.
            case "SuperMetroid.AssetExtraction.Enemies.EnemyExtendedFrames":
                SuperMetroid.AssetExtraction.Enemies.EnemyExtendedFrames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileCompositionDefinitions":
                SuperMetroid.AssetExtraction.Enemies.EnemyProjectileCompositionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemySheetComposition":
                SuperMetroid.AssetExtraction.Enemies.EnemySheetComposition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyUnselectedShadeDefinitions":
                SuperMetroid.AssetExtraction.Enemies.EnemyUnselectedShadeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Cinematics.CinematicSpritemapSourceDefinitions":
                SuperMetroid.AssetExtraction.Frontend.Cinematics.CinematicSpritemapSourceDefinitions.__StateRegister(__registry);
                return true;
            // CreditsGlyphs and EndingPaletteSet sit in Frontend.Ending.Artwork, while the two
            // Ending cases after them sit in Frontend.Ending. The label's depth has to match the
            // type's real namespace.
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.CreditsGlyphs":
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.CreditsGlyphs.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteSet":
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteSet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingArtworkExtentDefinitions":
                SuperMetroid.AssetExtraction.Frontend.Ending.EndingArtworkExtentDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingFlashColour":
                SuperMetroid.AssetExtraction.Frontend.Ending.EndingFlashColour.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectPresentationFormat":
                SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectPresentationFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverPageDefinitions":
                SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverPageDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCaretSpriteVersion":
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCaretSpriteVersion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEyeTilemapDocument":
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEyeTilemapDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroRinkaSpriteDocument":
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroRinkaSpriteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationGlyphTileDefinitions":
                SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationGlyphTileDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSpriteColouringSets":
                SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSpriteColouringSets.__StateRegister(__registry);
                return true;
            // MapPaletteCycleFrame is in Frontend.Map, one level above MapSpriteColouringSets in
            // Frontend.Map.Artwork. The two sibling cases differ in namespace depth as well as in
            // name.
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapPaletteCycleFrame":
                SuperMetroid.AssetExtraction.Frontend.Map.MapPaletteCycleFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPageDefinitions":
                SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPageDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabelKeys":
                SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabelKeys.__StateRegister(__registry);
                return true;
            // GameOverTextSources sits directly in Frontend, unlike GameOverPageDefinitions in
            // Frontend.GameOver.Artwork above. The two Game Over types are reached by quite
            // different full names.
            case "SuperMetroid.AssetExtraction.Frontend.GameOverTextSources":
                SuperMetroid.AssetExtraction.Frontend.GameOverTextSources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.Artwork.RoomFxPaletteBlendDefinitions":
                SuperMetroid.AssetExtraction.Fx.Artwork.RoomFxPaletteBlendDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFxColorExtraction":
                SuperMetroid.AssetExtraction.Fx.PaletteFxColorExtraction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomEffectTransferCuts":
                SuperMetroid.AssetExtraction.Fx.RoomEffectTransferCuts.__StateRegister(__registry);
                return true;
            // DeclaredIn6 handles RoomFxLayer3TilemapDocument, which differs from this name only
            // in its last word. Each name is reached only through its own method's case.
            case "SuperMetroid.AssetExtraction.Fx.RoomFxLayer3TilemapFormat":
                SuperMetroid.AssetExtraction.Fx.RoomFxLayer3TilemapFormat.__StateRegister(__registry);
                return true;
            // The Hud message types are split between the two methods.
            // GameplayMessageNoticeExtractor is handled here, while GameplayMessagePanelExtractor
            // and GameplayMessageTitle are handled in DeclaredIn6.
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudPresentationExtractor":
                SuperMetroid.AssetExtraction.Hud.GameplayHudPresentationExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageNoticeExtractor":
                SuperMetroid.AssetExtraction.Hud.GameplayMessageNoticeExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Installation.InstalledArtworkIdentity":
                SuperMetroid.AssetExtraction.Installation.InstalledArtworkIdentity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Progression.AreaNumberCodec":
                SuperMetroid.AssetExtraction.Progression.AreaNumberCodec.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.AppearanceOption":
                SuperMetroid.AssetExtraction.Rooms.AppearanceOption.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundSource":
                SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundSource.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectLinkedRestoreVisualFiles":
                SuperMetroid.AssetExtraction.Rooms.RoomObjectLinkedRestoreVisualFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.GrappleSpriteDefinitions":
                SuperMetroid.AssetExtraction.Samus.GrappleSpriteDefinitions.__StateRegister(__registry);
                return true;
            // Only the exact spelling InstalledHyperBeamFxColors matches. The neighbouring Samus
            // labels mix "Color" and "Colour" across types, so the spelling has to be copied from
            // the type itself.
            case "SuperMetroid.AssetExtraction.Samus.InstalledHyperBeamFxColors":
                SuperMetroid.AssetExtraction.Samus.InstalledHyperBeamFxColors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileFrameBindingFile":
                SuperMetroid.AssetExtraction.Samus.ProjectileFrameBindingFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectilePresentationFiles":
                SuperMetroid.AssetExtraction.Samus.ProjectilePresentationFiles.__StateRegister(__registry);
                return true;
            // SamusPoseNumbering is handled here, and the similar SamusPoseNumbers is handled in
            // DeclaredIn6. They are distinct keys, and a lookup reaches only the method that lists
            // that exact name.
            case "SuperMetroid.AssetExtraction.Samus.SamusPoseNumbering":
                SuperMetroid.AssetExtraction.Samus.SamusPoseNumbering.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusSpritemapSources":
                SuperMetroid.AssetExtraction.Samus.SamusSpritemapSources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Video.PpuMemoryLayout":
                SuperMetroid.AssetExtraction.Video.PpuMemoryLayout.__StateRegister(__registry);
                return true;
            // This type and the next one are declared directly in SuperMetroid.AssetExtraction,
            // the namespace this file is in. That is why their calls name them without
            // qualification, while the labels still spell out the full name.
            case "SuperMetroid.AssetExtraction.AssetExtractionJsonContext":
                AssetExtractionJsonContext.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.IndexedTilePageExtractor":
                IndexedTilePageExtractor.__StateRegister(__registry);
                return true;
            // The last two cases are enums with no __StateRegister call. The registry's Enum
            // method registers them directly, using a StateGraphName built from the same string as
            // the case label.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.DspStereoSide":
                // If the label and the StateGraphName string drift apart, the type would be found
                // under one name but registered under another. Keep the two literals identical.
                __registry.Enum<SuperMetroid.AssetExtraction.Audio.Synthesis.DspStereoSide>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.DspStereoSide"), false);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundRequestAdmission":
                // The enum's type argument, its name string and its label must all refer to
                // SpcSoundRequestAdmission in Audio.Synthesis. The compiler checks only the type
                // argument.
                __registry.Enum<SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundRequestAdmission>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundRequestAdmission"), false);
                return true;
            default:
                // An unknown name returns false without touching the registry, so a miss has no
                // side effect and the caller can tell that this method did not handle the name.
                return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn7, over a different set of names. On an exact match it registers
    /// the type and returns true; otherwise it returns false and leaves the registry untouched.
    /// Neither method calls the other.
    /// </summary>
    private static bool DeclaredIn6(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Case order does not affect which case runs; only the exact label matters. A new type can
        // go anywhere in the list, as long as its label is not already used in this switch.
        switch (name)
        {
            // The three Installed* cases all sit in the Artwork namespace. The Samus types
            // InstalledSamusChargeColors and InstalledHyperBeamFxColors live elsewhere, so the
            // Installed prefix says nothing about a type's namespace.
            case "SuperMetroid.AssetExtraction.Artwork.InstalledColourKeyDocument":
                SuperMetroid.AssetExtraction.Artwork.InstalledColourKeyDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledSheetConversion":
                SuperMetroid.AssetExtraction.Artwork.InstalledSheetConversion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledSheetPainter":
                SuperMetroid.AssetExtraction.Artwork.InstalledSheetPainter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.RepeatingFloors":
                SuperMetroid.AssetExtraction.Artwork.RepeatingFloors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.TypedTextGlyphs":
                SuperMetroid.AssetExtraction.Artwork.TypedTextGlyphs.__StateRegister(__registry);
                return true;
            // SoundEffectProgramScan is a class in Audio, reached through __StateRegister.
            // SoundEffectSlideForm is an enum in Audio.Synthesis and is registered near the end of
            // this method.
            case "SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan":
                SuperMetroid.AssetExtraction.Audio.SoundEffectProgramScan.__StateRegister(__registry);
                return true;
            // This is Kraid.Artwork.KraidEyeColourFile, spelled "Colour". The KraidColorFile case
            // below sits directly in Bosses and is spelled "Color", so each label has to copy its
            // own type's spelling.
            case "SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidEyeColourFile":
                SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidEyeColourFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyMode7ColorExtractor":
                SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyMode7ColorExtractor.__StateRegister(__registry);
                return true;
            // CrocomireBg2FrameFiles is declared in Bosses, while the Crocomire melt types a few
            // cases below are declared in Enemies. Each label follows its own type's namespace,
            // not a shared Crocomire one.
            case "SuperMetroid.AssetExtraction.Bosses.CrocomireBg2FrameFiles":
                SuperMetroid.AssetExtraction.Bosses.CrocomireBg2FrameFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.KraidColorFile":
                SuperMetroid.AssetExtraction.Bosses.KraidColorFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.SporeSpawnSourceDefinitions":
                SuperMetroid.AssetExtraction.CartridgeTables.SporeSpawnSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnedObjects":
                SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnedObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.WorkRobotPaletteCycleFormat":
                SuperMetroid.AssetExtraction.Enemies.Artwork.WorkRobotPaletteCycleFormat.__StateRegister(__registry);
                return true;
            // RottingCorpseCells is two levels below Enemies, in Enemies.Corpses. The label has to
            // carry that extra namespace segment.
            case "SuperMetroid.AssetExtraction.Enemies.Corpses.RottingCorpseCells":
                SuperMetroid.AssetExtraction.Enemies.Corpses.RottingCorpseCells.__StateRegister(__registry);
                return true;
            // These three Crocomire melting cases sit together in Enemies and are registered
            // independently. Looking up one of them does not register the other two.
            case "SuperMetroid.AssetExtraction.Enemies.CrocomireMeltDissolveDefinitions":
                SuperMetroid.AssetExtraction.Enemies.CrocomireMeltDissolveDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingSourceDefinitions":
                SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingTilemapDocument":
                SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingTilemapDocument.__StateRegister(__registry);
                return true;
            // EnemyExtendedFrameFiles is handled here, and EnemyExtendedFrames is handled in
            // DeclaredIn7. The names differ only in the trailing word.
            case "SuperMetroid.AssetExtraction.Enemies.EnemyExtendedFrameFiles":
                SuperMetroid.AssetExtraction.Enemies.EnemyExtendedFrameFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrameRange":
                SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrameRange.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyTileSourceArtwork":
                SuperMetroid.AssetExtraction.Enemies.EnemyTileSourceArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.SpawnedObjectSheetSource":
                SuperMetroid.AssetExtraction.Enemies.SpawnedObjectSheetSource.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightArtworkFileFormat":
                SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightArtworkFileFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextLayoutDefinitions":
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextLayoutDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingArtworkSources":
                SuperMetroid.AssetExtraction.Frontend.Ending.EndingArtworkSources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingVram":
                SuperMetroid.AssetExtraction.Frontend.Ending.EndingVram.__StateRegister(__registry);
                return true;
            // FileSelectCompiledPatchCell is in FileSelect.Artwork, the same namespace as
            // FileSelectPresentationFormat in DeclaredIn7. Types from one namespace can be split
            // across the two methods.
            case "SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectCompiledPatchCell":
                SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectCompiledPatchCell.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicLayouts":
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicLayouts.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationExtractor":
                SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveUiDocument":
                SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveUiDocument.__StateRegister(__registry);
                return true;
            // This type ends in "Definition", singular, while
            // SamusLoadingSuitPaletteFxColorDefinitions further down ends in "Definitions". The
            // labels copy each name exactly.
            case "SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleScreenAmbientPaletteFxColorDefinition":
                SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleScreenAmbientPaletteFxColorDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitleGraphicsCharacters":
                SuperMetroid.AssetExtraction.Frontend.Title.TitleGraphicsCharacters.__StateRegister(__registry);
                return true;
            // ScreenPictureSubject sits directly in Frontend, not in a screen-specific
            // sub-namespace like its neighbours, and its label matches that.
            case "SuperMetroid.AssetExtraction.Frontend.ScreenPictureSubject":
                SuperMetroid.AssetExtraction.Frontend.ScreenPictureSubject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.BrinstarBlueSporePaletteFxColorDefinition":
                SuperMetroid.AssetExtraction.Fx.PaletteFx.BrinstarBlueSporePaletteFxColorDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.SamusLoadingSuitPaletteFxColorDefinitions":
                SuperMetroid.AssetExtraction.Fx.PaletteFx.SamusLoadingSuitPaletteFxColorDefinitions.__StateRegister(__registry);
                return true;
            // RoomFxLayer3TilemapDocument is handled here, and RoomFxLayer3TilemapFormat is
            // handled in DeclaredIn7. Each name resolves in one method only.
            case "SuperMetroid.AssetExtraction.Fx.RoomFxLayer3TilemapDocument":
                SuperMetroid.AssetExtraction.Fx.RoomFxLayer3TilemapDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessagePanelExtractor":
                SuperMetroid.AssetExtraction.Hud.GameplayMessagePanelExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageTitle":
                SuperMetroid.AssetExtraction.Hud.GameplayMessageTitle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.Artwork.RoomCharacterAtlasFormat":
                SuperMetroid.AssetExtraction.Rooms.Artwork.RoomCharacterAtlasFormat.__StateRegister(__registry);
                return true;
            // CollectiblePairBlockNumbers and RoomBgArtwork are directly in Rooms, while
            // RoomCharacterAtlasFormat above is in Rooms.Artwork.
            case "SuperMetroid.AssetExtraction.Rooms.CollectiblePairBlockNumbers":
                SuperMetroid.AssetExtraction.Rooms.CollectiblePairBlockNumbers.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBgArtwork":
                SuperMetroid.AssetExtraction.Rooms.RoomBgArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleVisualFiles":
                SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleVisualFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.InstalledSamusChargeColors":
                SuperMetroid.AssetExtraction.Samus.InstalledSamusChargeColors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileSpriteDocument":
                SuperMetroid.AssetExtraction.Samus.ProjectileSpriteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileTrailDocument":
                SuperMetroid.AssetExtraction.Samus.ProjectileTrailDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonArtworkDocument":
                SuperMetroid.AssetExtraction.Samus.SamusArmCannonArtworkDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBodyComposition":
                SuperMetroid.AssetExtraction.Samus.SamusBodyComposition.__StateRegister(__registry);
                return true;
            // SamusPoseNumbers is handled here, and SamusPoseNumbering is handled in DeclaredIn7.
            // Each is a separate key that must be matched in full.
            case "SuperMetroid.AssetExtraction.Samus.SamusPoseNumbers":
                SuperMetroid.AssetExtraction.Samus.SamusPoseNumbers.__StateRegister(__registry);
                return true;
            // The enum cases use the registry's Enum method instead of __StateRegister. The label
            // and the StateGraphName literal must stay the same string, because only the type
            // argument is checked by the compiler.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectSlideForm":
                __registry.Enum<SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectSlideForm>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectSlideForm"), false);
                return true;
            // RoomPaletteSet is an enum registered under its own full name, with false as the
            // second argument like every other enum registration in this file.
            case "SuperMetroid.AssetExtraction.Rooms.RoomPaletteSet":
                __registry.Enum<SuperMetroid.AssetExtraction.Rooms.RoomPaletteSet>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomPaletteSet"), false);
                return true;
            default:
                // As in DeclaredIn7, a miss, including a null name, leaves the registry unchanged
                // and reports false.
                return false;
        }
    }
}

/*
 * Holds two more lookup groups of GeneratedStateGraph, DeclaredIn2 and DeclaredIn3, each turning
 * an exact type name into one registration on the caller's IStateGraphRegistry. A class label
 * calls that class's static __StateRegister with the registry. An enumeration label calls the
 * registry's Enum<T> with a name value and false. Either path then returns true, while a miss
 * returns false and writes nothing. Type paths here begin at SuperMetroid rather than global::,
 * and names are built with target-typed new, so the first parameter type of Enum<T> decides what
 * each string becomes.
 */
namespace SuperMetroid.AssetExtraction;

/// <summary>Closed-world reflected state inventory. Generated.</summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Registers the state type or enumeration whose full name is given and returns true, or
    /// returns false and registers nothing. Matching is exact and case-sensitive on the
    /// namespace-qualified name as written. "SuperMetroid.AssetExtraction.Rooms.TileWordWriter"
    /// matches, but the same name in lower case, with an assembly suffix, or without its namespace
    /// falls through to default. A null name also falls through to default, because a string switch
    /// with only constant labels matches no case for null.
    /// </summary>
    private static bool DeclaredIn2(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // The compiler does not tie a case label to the type registered under it. If a type is
        // renamed or moved, this still compiles with the old string, and lookups by the new name
        // return false. Each label must spell exactly the namespace and type of the call beneath
        // it.
        switch (name)
        {
            // Classes come first, each registering itself through its own __StateRegister.
            // Enumerations come last. Case order has no effect on which name matches, because the
            // labels are distinct constant strings and only an exact match is taken.
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerCharacters":
                // Registration runs before the true return. If __StateRegister throws, the
                // exception leaves this method and the caller never receives a result for this
                // name.
                SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerCharacters.__StateRegister(__registry);
                // The return is required, not just tidy. C# forbids control falling from this
                // section into the next case. Removing it stops the build instead of running
                // EscapeTimerCharacters and then the following registration.
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledPictureReferenceDocument":
                // Without global::, the compiler looks for SuperMetroid outward from the enclosing
                // SuperMetroid.AssetExtraction namespace. A namespace or type named SuperMetroid
                // nested there would capture this path, which the global:: form in DeclaredIn28
                // cannot suffer.
                SuperMetroid.AssetExtraction.Artwork.InstalledPictureReferenceDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.RowShadedInk":
                SuperMetroid.AssetExtraction.Artwork.RowShadedInk.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SheetFrameSource":
                SuperMetroid.AssetExtraction.Artwork.SheetFrameSource.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpritemapPart":
                // SpritemapPart here and SpritePart in DeclaredIn28 differ only by "map". Each
                // group returns false for the other's name.
                SuperMetroid.AssetExtraction.Artwork.SpritemapPart.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetComposer":
                // Four labels in a row begin with
                // "SuperMetroid.AssetExtraction.Artwork.SpriteSheet", and SpriteSheetSources lives
                // in DeclaredIn3. "…Artwork.SpriteSheet" alone matches none of them, because only
                // whole strings are compared.
                SuperMetroid.AssetExtraction.Artwork.SpriteSheetComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetFile":
                SuperMetroid.AssetExtraction.Artwork.SpriteSheetFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetPlanes":
                SuperMetroid.AssetExtraction.Artwork.SpriteSheetPlanes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetShadeDocument":
                SuperMetroid.AssetExtraction.Artwork.SpriteSheetShadeDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioInstrumentMetadata":
                SuperMetroid.AssetExtraction.Audio.Synthesis.AudioInstrumentMetadata.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainRainbowPaletteGeometry":
                SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainRainbowPaletteGeometry.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoTileSheet":
                // Torizo is its own sub-namespace of Bosses. A name that puts TorizoTileSheet
                // directly under Bosses returns false.
                SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoTileSheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.BossBodyFrameSource":
                SuperMetroid.AssetExtraction.Bosses.BossBodyFrameSource.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Cartridge.CartridgeImageCache":
                // The type path and the label are checked by different means. A wrong path fails
                // the build, but a wrong label still compiles and only shows up as a false result
                // at lookup time.
                SuperMetroid.AssetExtraction.Cartridge.CartridgeImageCache.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Cartridge.PooledFileBytes":
                SuperMetroid.AssetExtraction.Cartridge.PooledFileBytes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Cartridge.SnesCpuAddressLayout":
                SuperMetroid.AssetExtraction.Cartridge.SnesCpuAddressLayout.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.CeresRoomEnemyGraphicsSetDefinitions":
                // CeresRoomEnemyGraphicsSetDefinitions is the one in this group. The Maridia
                // variant is in DeclaredIn29 and the Tourian variant in DeclaredIn28, so each of
                // the three names is handled by exactly one group.
                SuperMetroid.AssetExtraction.Enemies.CeresRoomEnemyGraphicsSetDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyFrameCartridgeLocationDefinitions":
                SuperMetroid.AssetExtraction.Enemies.EnemyFrameCartridgeLocationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyOverreadFormat":
                SuperMetroid.AssetExtraction.Enemies.EnemyOverreadFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.SpawnedObjectSheetDocument":
                SuperMetroid.AssetExtraction.Enemies.SpawnedObjectSheetDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresRevealActorLayoutFormat":
                SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresRevealActorLayoutFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCloudSpriteDefinitions":
                // EndingCloudSpriteDefinitions here and EndingCloudSpritePresentation in
                // DeclaredIn29 differ only in the last word, and neither group answers for the
                // other.
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCloudSpriteDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingFloorArtworkFormat":
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingFloorArtworkFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteReading":
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteReading.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingResultPanel":
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingResultPanel.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingFontCharacters":
                SuperMetroid.AssetExtraction.Frontend.Ending.EndingFontCharacters.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotPartTransfer":
                // Registration is a side effect of the lookup itself. Returning true tells the
                // caller only that the call completed; it says nothing about what
                // EndingPostShotPartTransfer placed in the registry.
                SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotPartTransfer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingVramDestinations":
                SuperMetroid.AssetExtraction.Frontend.Ending.EndingVramDestinations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSourceArtwork":
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSourceArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainExplosionSpriteFormat":
                // IntroMotherBrainExplosionSpriteFormat is here, while
                // IntroMotherBrainExplosionSpriteDocument is in DeclaredIn3. Swapping Format for
                // Document moves the lookup to the other group.
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainExplosionSpriteFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroRinkaSpriteFormat":
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroRinkaSpriteFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapStaticPalettesFormat":
                // MapStaticPalettesFormat sits in Frontend.Map.Artwork, while
                // MapStaticPalettesFile in DeclaredIn3 sits in Frontend.Map. The pair differs in
                // both the last word and namespace depth.
                SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapStaticPalettesFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapPresentationDocument":
                SuperMetroid.AssetExtraction.Frontend.Map.MapPresentationDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapTileAtlasFormat":
                SuperMetroid.AssetExtraction.Frontend.Map.MapTileAtlasFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseButtonLabelSpan":
                SuperMetroid.AssetExtraction.Frontend.Pause.PauseButtonLabelSpan.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleSpriteColourings":
                SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleSpriteColourings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.MapSpriteSheetComposer":
                // MapSpriteSheetComposer sits directly in Frontend, not in Frontend.Map.
                // "SuperMetroid.AssetExtraction.Frontend.Map.MapSpriteSheetComposer" returns false
                // here.
                SuperMetroid.AssetExtraction.Frontend.MapSpriteSheetComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.ScreenCharacterRun":
                // ScreenCharacterRun is here and ScreenCharacters is in DeclaredIn29. A trailing
                // "Run" or "s" decides which group matches.
                SuperMetroid.AssetExtraction.Frontend.ScreenCharacterRun.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.Artwork.RoomFxBlendInks":
                SuperMetroid.AssetExtraction.Fx.Artwork.RoomFxBlendInks.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFxRecordSources":
                SuperMetroid.AssetExtraction.Fx.PaletteFxRecordSources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageTilemapDefinitions":
                SuperMetroid.AssetExtraction.Hud.GameplayMessageTilemapDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Installation.InstalledPictureFiles":
                SuperMetroid.AssetExtraction.Installation.InstalledPictureFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBlockCharacterRun":
                // RoomBlockCharacterRun and ScreenCharacterRun above share a last word but sit in
                // Rooms and Frontend. The namespace part alone keeps the two labels apart.
                SuperMetroid.AssetExtraction.Rooms.RoomBlockCharacterRun.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomLevelSourceDefinitions":
                SuperMetroid.AssetExtraction.Rooms.RoomLevelSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomMetatileArtworkFiles":
                SuperMetroid.AssetExtraction.Rooms.RoomMetatileArtworkFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawSourceDefinitions":
                SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectVisualIdDefinitions":
                SuperMetroid.AssetExtraction.Rooms.RoomObjectVisualIdDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ImportProjectileArtwork":
                SuperMetroid.AssetExtraction.Samus.ImportProjectileArtwork.__StateRegister(__registry);
                // Every class section registers and returns in the same two steps, so there is
                // nothing to undo on false: the registry is touched only after a label has
                // matched.
                return true;
            case "SuperMetroid.AssetExtraction.Samus.PlasmaWaveParts":
                SuperMetroid.AssetExtraction.Samus.PlasmaWaveParts.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileCompositions":
                SuperMetroid.AssetExtraction.Samus.ProjectileCompositions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonLayout":
                SuperMetroid.AssetExtraction.Samus.SamusArmCannonLayout.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBodyHalfFrame":
                SuperMetroid.AssetExtraction.Samus.SamusBodyHalfFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.GameplayStartingColours":
                // The short name resolves because this class sits in the
                // SuperMetroid.AssetExtraction namespace. The case label must still carry the full
                // name, because callers look the type up by that form.
                GameplayStartingColours.__StateRegister(__registry);
                // This is the last class section before the enumerations. Its return, like every
                // other, is what keeps control from reaching AudioSoundOperation's Enum<T> call.
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundOperation":
                // An enum declaration cannot hold methods of its own, so enumerations are
                // registered through the registry's generic Enum<T> with the type argument instead
                // of a __StateRegister call. The same full name appears twice here, as the case
                // label and as the value built for the first argument. A change to one needs the
                // same change to the other.
                __registry.Enum<SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundOperation>(new("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundOperation"), false);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.DspVoiceRegister":
                // new("…") takes its type from the first parameter of Enum<T>. Changing that
                // parameter's type changes what every string in these enumeration sections
                // becomes, with no edit here.
                __registry.Enum<SuperMetroid.AssetExtraction.Audio.Synthesis.DspVoiceRegister>(new("SuperMetroid.AssetExtraction.Audio.Synthesis.DspVoiceRegister"), false);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.MusicTrackControl":
                // The false passed here is the same for every enumeration in this file and in
                // DeclaredIn28 and DeclaredIn29. A class section never passes it, because
                // __StateRegister takes only the registry.
                __registry.Enum<SuperMetroid.AssetExtraction.Audio.Synthesis.MusicTrackControl>(new("SuperMetroid.AssetExtraction.Audio.Synthesis.MusicTrackControl"), false);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary3Policy":
                __registry.Enum<SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary3Policy>(new("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcLibrary3Policy"), false);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOverTextControl":
                __registry.Enum<SuperMetroid.AssetExtraction.Frontend.GameOverTextControl>(new("SuperMetroid.AssetExtraction.Frontend.GameOverTextControl"), false);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.TileWordWriter":
                __registry.Enum<SuperMetroid.AssetExtraction.Rooms.TileWordWriter>(new("SuperMetroid.AssetExtraction.Rooms.TileWordWriter"), false);
                return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameLayers":
                __registry.Enum<SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameLayers>(new("SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameLayers"), false);
                // EnemyExtendedFrameLayers is the enumeration, while the class
                // EnemyExtendedFrameDocumentOrder is registered through __StateRegister in
                // DeclaredIn28. The shared stem does not put both in one group.
                return true;
            // False is the only signal that the name is not recognised here. The registry is left
            // untouched on this path.
            default:
                // An empty string also lands here, because no label is empty.
                return false;
        }
    }
    /// <summary>
    /// Follows the same contract as DeclaredIn2: it registers and returns true for an exact
    /// full-name match, and returns false with nothing registered otherwise. No name listed here
    /// also appears in DeclaredIn2. A name added to both would still compile, because the duplicate
    /// check only covers labels within one switch.
    /// </summary>
    private static bool DeclaredIn3(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // A name handled by DeclaredIn2 reaches default here. For example,
        // "SuperMetroid.AssetExtraction.Artwork.SpriteSheetComposer" makes this method return
        // false and leaves the registry as it was.
        switch (name)
        {
            // Same layout as DeclaredIn2: self-registering classes first, then the single
            // enumeration at the end.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresCinematicPictureSheetComposer":
                // Areas.Ceres and Areas.Escape are separate sub-namespaces. EscapeTimerCharacters
                // in DeclaredIn2 and EscapeTypewriterPresentationFile on the next label both sit
                // under Areas.Escape.
                SuperMetroid.AssetExtraction.Areas.Ceres.CeresCinematicPictureSheetComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterPresentationFile":
                SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterPresentationFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.ScreenObjectSizes":
                SuperMetroid.AssetExtraction.Artwork.ScreenObjectSizes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SheetPictureColouring":
                SuperMetroid.AssetExtraction.Artwork.SheetPictureColouring.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetSources":
                // SpriteSheetSources is the one "SpriteSheet" type in this group. The five others
                // with that stem are in DeclaredIn2, and this group returns false for each of
                // them.
                SuperMetroid.AssetExtraction.Artwork.SpriteSheetSources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioAssetManifest":
                SuperMetroid.AssetExtraction.Audio.Synthesis.AudioAssetManifest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata":
                SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicInstructionMetadata":
                SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicInstructionMetadata.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.PanVolumePair":
                // A nested namespace segment, here Synthesis, must be spelled out.
                // "SuperMetroid.AssetExtraction.Audio.PanVolumePair" returns false.
                SuperMetroid.AssetExtraction.Audio.Synthesis.PanVolumePair.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspVoiceControls":
                SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspVoiceControls.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibrarySetup":
                SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibrarySetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.BrrExtractionLimits":
                // BrrExtractionLimits and InstalledAudioClips sit directly in Audio and follow the
                // Audio.Synthesis entries, the same grouping used in the other three methods.
                SuperMetroid.AssetExtraction.Audio.BrrExtractionLimits.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.InstalledAudioClips":
                SuperMetroid.AssetExtraction.Audio.InstalledAudioClips.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidEyeColourDocument":
                SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidEyeColourDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainDeathColorFormat":
                SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainDeathColorFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.ZebetiteColorCatalog":
                SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.ZebetiteColorCatalog.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRainbowPaletteExtractor":
                SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRainbowPaletteExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyGetawayBoostDelayDocument":
                // CeresRidleyGetawayBoostDelayDocument sits in Bosses.Ridley, while the matching
                // Format type in DeclaredIn29 sits in Bosses.Ridley.Artwork. Each group returns
                // false for the other's name.
                SuperMetroid.AssetExtraction.Bosses.Ridley.CeresRidleyGetawayBoostDelayDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.BossBodySheetComposer":
                SuperMetroid.AssetExtraction.Bosses.BossBodySheetComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.DraygonBg2FrameDefinitions":
                SuperMetroid.AssetExtraction.Bosses.DraygonBg2FrameDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.PhantoonColorExtractor":
                SuperMetroid.AssetExtraction.Bosses.PhantoonColorExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.CeresCinematicSourceDefinitions":
                SuperMetroid.AssetExtraction.CartridgeTables.CeresCinematicSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.PhantoonSourceDefinitions":
                SuperMetroid.AssetExtraction.CartridgeTables.PhantoonSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.ComposedLook":
                // ComposedLook in Enemies and ComposedSpriteSheet in Artwork in DeclaredIn28 share
                // only the word "Composed". They sit in different namespaces and different groups.
                SuperMetroid.AssetExtraction.Enemies.ComposedLook.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyBg2FrameCatalog":
                SuperMetroid.AssetExtraction.Enemies.EnemyBg2FrameCatalog.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapDocuments":
                SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapDocuments.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.SpawnedSheetShare":
                SuperMetroid.AssetExtraction.Enemies.SpawnedSheetShare.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteResources":
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteResources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingShootingStarParts":
                SuperMetroid.AssetExtraction.Frontend.Ending.EndingShootingStarParts.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectFieldTiles":
                SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectFieldTiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.CinematicShownFrames":
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.CinematicShownFrames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSceneParts":
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSceneParts.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainExplosionSpriteDocument":
                // This Document entry pairs with IntroMotherBrainExplosionSpriteFormat in
                // DeclaredIn2. Both sit in Frontend.Intro.Artwork and differ only in the last
                // word.
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainExplosionSpriteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationScriptSources":
                SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationScriptSources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSaveMarkerFormat":
                SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSaveMarkerFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.FileSelectEntryColourDefinitions":
                SuperMetroid.AssetExtraction.Frontend.Map.FileSelectEntryColourDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapPaletteCycleExtractor":
                SuperMetroid.AssetExtraction.Frontend.Map.MapPaletteCycleExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapStaticPalettesFile":
                // MapStaticPalettesFile is in Frontend.Map. Its Format counterpart is in
                // Frontend.Map.Artwork in DeclaredIn2, so the File name with ".Artwork" inserted
                // matches neither group.
                SuperMetroid.AssetExtraction.Frontend.Map.MapStaticPalettesFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseWireframeDocument":
                SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseWireframeDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitlePaletteFormat":
                // TitlePaletteFormat sits in Frontend.Title.Artwork. TitlePaletteDocument in
                // DeclaredIn28 sits in Frontend.Title.
                SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitlePaletteFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionLayerFadePaletteFxColorDefinition":
                // This label ends in the singular "Definition". The Maridia, Upper Crateria and
                // Whiteout entries in DeclaredIn29 end in "Definitions", so a trailing "s" added
                // here returns false.
                SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionLayerFadePaletteFxColorDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudIconDocument":
                SuperMetroid.AssetExtraction.Hud.GameplayHudIconDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Installation.InstalledSheetFamily":
                SuperMetroid.AssetExtraction.Installation.InstalledSheetFamily.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.PhantoonDoorDrawKeys":
                // PhantoonDoorDrawKeys sits in Rooms, unlike the other Phantoon types, which sit
                // in Bosses or CartridgeTables. A lookup under Bosses returns false.
                SuperMetroid.AssetExtraction.Rooms.PhantoonDoorDrawKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomMetatileCell":
                SuperMetroid.AssetExtraction.Rooms.RoomMetatileCell.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawIdentity":
                SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawIdentity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawLists":
                SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawLists.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomScrollTableSourceDefinitions":
                SuperMetroid.AssetExtraction.Rooms.RoomScrollTableSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomTilesetTableDefinitions":
                // RoomTilesetTableDefinitions and the RoomScrollTableSourceDefinitions label above
                // share a "Room…Table" pattern but are distinct strings. Each selects only its own
                // section.
                SuperMetroid.AssetExtraction.Rooms.RoomTilesetTableDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.InstalledProjectileSprites":
                SuperMetroid.AssetExtraction.Samus.InstalledProjectileSprites.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileTrailAppearance":
                SuperMetroid.AssetExtraction.Samus.ProjectileTrailAppearance.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileTrailAtlasDefinitions":
                SuperMetroid.AssetExtraction.Samus.ProjectileTrailAtlasDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusDeathSheetComposer":
                SuperMetroid.AssetExtraction.Samus.SamusDeathSheetComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Video.SnesVramPortWrites":
                // SnesVramPortWrites is the only Video entry in this group. GameplayVramLayout is
                // in DeclaredIn29, and GameplayColourImage and SnesCgram are in DeclaredIn28.
                SuperMetroid.AssetExtraction.Video.SnesVramPortWrites.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.StandardObjectArtworkFiles":
                // The unqualified call works for the same reason as in DeclaredIn2, because the
                // type sits directly in SuperMetroid.AssetExtraction. The full name stays the key.
                StandardObjectArtworkFiles.__StateRegister(__registry);
                // As with every class section, an exception from __StateRegister skips this return
                // and leaves the method without a result.
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcAllocationField":
                // This is the only enumeration in this method. Like every enumeration in this file
                // it passes false as the second argument, and its name literal must stay equal to
                // the case label above.
                __registry.Enum<SuperMetroid.AssetExtraction.Audio.Synthesis.SpcAllocationField>(new("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcAllocationField"), false);
                // Leaving out this return would not let control continue into default. C# rejects
                // the fall-through at build time.
                return true;
            // Unrecognised or null names end here with false and no registration.
            default:
                // A name that matched nowhere in this group, including one DeclaredIn2 would
                // accept, returns false here with no registry call made.
                return false;
        }
    }
}

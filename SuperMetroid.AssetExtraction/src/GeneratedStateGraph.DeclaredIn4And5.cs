/*
 * Maps a fully qualified type name to the registration call for that type. Each of the two lookup
 * methods switches on the exact name string and, on a match, passes the given IStateGraphRegistry
 * either to the named type's static __StateRegister method or to the registry's Enum<T> method
 * with a StateGraphName built from the same string. A match returns true and no match returns
 * false without touching the registry. The two methods hold disjoint sets of names, so any name is
 * claimed by at most one of them. No state is kept between calls; the registry argument is the
 * only thing the calls act on.
 */
namespace SuperMetroid.AssetExtraction;

/// <summary>Source-generated registrar for extractor state declarations.</summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns true only when name is one of this method's case labels, after running that label's
    /// registration against __registry; otherwise returns false and leaves the registry alone. For
    /// example, "SuperMetroid.AssetExtraction.Rooms.RoomTileCharacters" runs
    /// RoomTileCharacters.__StateRegister and yields true, while
    /// "SuperMetroid.AssetExtraction.Artwork.CharacterCells" is not listed here and yields false.
    /// If a registration call throws, the exception propagates and no bool is returned.
    /// </summary>
    private static bool DeclaredIn4(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // A C# switch on a string compares the whole value ordinally and case-sensitively. A name
        // that differs by letter case, by surrounding whitespace or only in namespace therefore
        // falls through to the final return false. A null name matches no label and also falls
        // through, since no case handles null. The order of the case labels has no effect on which
        // one matches.
        switch (name)
        {
            // Each label is a namespace-qualified type name with '.' separators, and the block
            // under it calls the static member on exactly that type. A new type needs a label
            // string and a call that name the same type, or the name will resolve to the wrong
            // registration or to none.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresEscapeTileArtwork":
            {
                SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresEscapeTileArtwork.__StateRegister(__registry);
                // Returning straight from inside the case block ends the lookup after a single
                // registration, so a matched name never reaches the false result below.
                return true;
            }
            // Only the full string selects this case. The type's short name,
            // EscapeTypewriterGlyphTiles, on its own matches nothing, because every label carries
            // its full namespace.
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterGlyphTiles":
            {
                SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterGlyphTiles.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Artwork.InstalledColourRows":
            {
                SuperMetroid.AssetExtraction.Artwork.InstalledColourRows.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetManifestWriter":
            {
                SuperMetroid.AssetExtraction.Artwork.SpriteSheetManifestWriter.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Audio.InstalledOneShotSoundEffect":
            {
                SuperMetroid.AssetExtraction.Audio.InstalledOneShotSoundEffect.__StateRegister(__registry);
                return true;
            }
            // Labels under Bosses sit in a nested namespace per boss, such as Bosses.Kraid.Artwork
            // here and Bosses.MotherBrain below. A name written with a different namespace depth,
            // for example without the Artwork segment, does not match.
            case "SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidColorCatalog":
            {
                SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork.KraidColorCatalog.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainHealthPaletteFile":
            {
                SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainHealthPaletteFile.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.CartridgeTables.PauseMenuSourceDefinitions":
            {
                SuperMetroid.AssetExtraction.CartridgeTables.PauseMenuSourceDefinitions.__StateRegister(__registry);
                return true;
            }
            // This label ends in ChozoAndTubeColorFormat. DeclaredIn5 has
            // ChozoAndTubeColorCatalog, and the two strings differ, so each is claimed only by its
            // own method. Passing this name to DeclaredIn5 returns false.
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.ChozoAndTubeColorFormat":
            {
                SuperMetroid.AssetExtraction.Enemies.Artwork.ChozoAndTubeColorFormat.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyProjectilePaletteRowDefinitions":
            {
                SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyProjectilePaletteRowDefinitions.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.MagdollitePaletteCycle":
            {
                SuperMetroid.AssetExtraction.Enemies.Artwork.MagdollitePaletteCycle.__StateRegister(__registry);
                return true;
            }
            // CrocomireMeltDissolve is matched here, and the similarly named
            // CrocomireMeltingArtwork only in DeclaredIn5. A lookup that tries only one of the two
            // methods finds only one of these types.
            case "SuperMetroid.AssetExtraction.Enemies.CrocomireMeltDissolve":
            {
                SuperMetroid.AssetExtraction.Enemies.CrocomireMeltDissolve.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Enemies.EnemyDefinitionIds":
            {
                SuperMetroid.AssetExtraction.Enemies.EnemyDefinitionIds.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Enemies.EnemyPaletteSheetDocument":
            {
                SuperMetroid.AssetExtraction.Enemies.EnemyPaletteSheetDocument.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Enemies.GunshipLiftoffArtwork":
            {
                SuperMetroid.AssetExtraction.Enemies.GunshipLiftoffArtwork.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingExplosionSpriteFormat":
            {
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingExplosionSpriteFormat.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoCrossfadeColours":
            {
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoCrossfadeColours.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.ImportEndingObjectArtwork":
            {
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.ImportEndingObjectArtwork.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectPatchCellDocument":
            {
                SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectPatchCellDocument.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNextPageArrowSpritePresentation":
            {
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNextPageArrowSpritePresentation.__StateRegister(__registry);
                return true;
            }
            // This type is in Frontend.Intro, while the label just above is in
            // Frontend.Intro.Artwork. The label has to keep the exact namespace of the type it
            // calls, or the call and the string would refer to different types.
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroArtworkExtentDefinitions":
            {
                SuperMetroid.AssetExtraction.Frontend.Intro.IntroArtworkExtentDefinitions.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroTileSetDefinitions":
            {
                SuperMetroid.AssetExtraction.Frontend.Intro.IntroTileSetDefinitions.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Map.ImportPresentationDocuments":
            {
                SuperMetroid.AssetExtraction.Frontend.Map.ImportPresentationDocuments.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveUiPresentation":
            {
                SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveUiPresentation.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveUiSelection":
            {
                SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveUiSelection.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveUiTiles":
            {
                SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveUiTiles.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.ExplodingZebesFadePaletteFxColorDefinitions":
            {
                SuperMetroid.AssetExtraction.Fx.PaletteFx.ExplodingZebesFadePaletteFxColorDefinitions.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Fx.PaletteFxSpriteShades":
            {
                SuperMetroid.AssetExtraction.Fx.PaletteFxSpriteShades.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Progression.ProgressionTableCodec":
            {
                SuperMetroid.AssetExtraction.Progression.ProgressionTableCodec.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Progression.SaveStartupRouteCodec":
            {
                SuperMetroid.AssetExtraction.Progression.SaveStartupRouteCodec.__StateRegister(__registry);
                return true;
            }
            // RoomBackgroundTilemapDocument and RoomBackgroundTilemapPage share a long common
            // prefix. Because the switch compares whole strings, neither name matches the other's
            // case, and a truncated name such as
            // "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemap" matches neither.
            case "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapDocument":
            {
                SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapDocument.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapPage":
            {
                SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapPage.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectRunContinuationCodec":
            {
                SuperMetroid.AssetExtraction.Rooms.RoomObjectRunContinuationCodec.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Rooms.RoomScrollOverreadFiles":
            {
                SuperMetroid.AssetExtraction.Rooms.RoomScrollOverreadFiles.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Rooms.RoomTileCharacters":
            {
                SuperMetroid.AssetExtraction.Rooms.RoomTileCharacters.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Rooms.RoomTilesetSources":
            {
                SuperMetroid.AssetExtraction.Rooms.RoomTilesetSources.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Samus.ProjectileSpriteDefinitions":
            {
                SuperMetroid.AssetExtraction.Samus.ProjectileSpriteDefinitions.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Samus.SamusAnimationCueValueDecoding":
            {
                SuperMetroid.AssetExtraction.Samus.SamusAnimationCueValueDecoding.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Samus.SamusAnimationLayout":
            {
                SuperMetroid.AssetExtraction.Samus.SamusAnimationLayout.__StateRegister(__registry);
                return true;
            }
            // This type is declared directly in the root SuperMetroid.AssetExtraction namespace,
            // so its label has no sub-namespace segment between the root and the type name.
            case "SuperMetroid.AssetExtraction.InstalledDocumentElements":
            {
                SuperMetroid.AssetExtraction.InstalledDocumentElements.__StateRegister(__registry);
                return true;
            }
            // Unlike the cases above, this one does not call a __StateRegister member on the type.
            // It registers UnplacedEnemyArtwork through the registry's generic Enum method, with a
            // StateGraphName whose text equals the case label.
            case "SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork":
            {
                // The string given to StateGraphName repeats the label character for character.
                // Editing one without the other makes the registered name differ from the name
                // used for the lookup.
                __registry.Enum<SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork"));
                return true;
            }
        }
        // This line is reached only when no label matched. The registry has not been called at
        // this point, so false tells the caller that nothing was registered for the name.
        return false;
    }

    /// <summary>
    /// Works the same way as DeclaredIn4 over a different set of names. Each name here returns
    /// false from DeclaredIn4 and each name there returns false here. For example,
    /// "SuperMetroid.AssetExtraction.Audio.AudioClipExporter" yields true from this method only,
    /// after AudioClipExporter.__StateRegister has run on __registry.
    /// </summary>
    private static bool DeclaredIn5(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // The same ordinal, case-sensitive string match applies here. A null or unknown name skips
        // every block and gets false without any call on __registry.
        switch (name)
        {
            // EscapeTypewriterLineDocument is matched only here, while EscapeTypewriterGlyphTiles
            // from the same namespace is matched only in DeclaredIn4. The types of one namespace
            // are spread across both methods, so a namespace alone does not tell which method
            // claims a name.
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterLineDocument":
            {
                SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterLineDocument.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Artwork.CharacterCells":
            {
                SuperMetroid.AssetExtraction.Artwork.CharacterCells.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Artwork.FrameRectangle":
            {
                SuperMetroid.AssetExtraction.Artwork.FrameRectangle.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Artwork.ImageColourGroupPainting":
            {
                SuperMetroid.AssetExtraction.Artwork.ImageColourGroupPainting.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Artwork.PictureSheetLayout":
            {
                SuperMetroid.AssetExtraction.Artwork.PictureSheetLayout.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex":
            {
                SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex.__StateRegister(__registry);
                return true;
            }
            // The Audio.Synthesis labels use a deeper namespace than the Audio labels below them,
            // such as Audio.AudioClipExporter. Each string must carry the depth of its own type.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPhraseMetadata":
            {
                SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPhraseMetadata.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedPcmSampleBank":
            {
                SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedPcmSampleBank.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDriverSnapshot":
            {
                SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDriverSnapshot.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionCodec":
            {
                SuperMetroid.AssetExtraction.Audio.Synthesis.SpcMusicDefinitionCodec.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Audio.AudioClipExporter":
            {
                SuperMetroid.AssetExtraction.Audio.AudioClipExporter.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Audio.MusicTrackPeriod":
            {
                SuperMetroid.AssetExtraction.Audio.MusicTrackPeriod.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadFiles":
            {
                SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadFiles.__StateRegister(__registry);
                return true;
            }
            // Labels under CartridgeTables are split between the two methods as well:
            // PauseMenuSourceDefinitions is in DeclaredIn4, and GrappleTileSources and
            // SamusIdentityWords are here.
            case "SuperMetroid.AssetExtraction.CartridgeTables.GrappleTileSources":
            {
                SuperMetroid.AssetExtraction.CartridgeTables.GrappleTileSources.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.CartridgeTables.SamusIdentityWords":
            {
                SuperMetroid.AssetExtraction.CartridgeTables.SamusIdentityWords.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.ChozoAndTubeColorCatalog":
            {
                SuperMetroid.AssetExtraction.Enemies.Artwork.ChozoAndTubeColorCatalog.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryPaletteKeys":
            {
                SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryPaletteKeys.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingArtwork":
            {
                SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingArtwork.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingAnimalEscapeParts":
            {
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingAnimalEscapeParts.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCompletionTextSpriteDefinitions":
            {
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCompletionTextSpriteDefinitions.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectArtworkFormat":
            {
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectArtworkFormat.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroFinalLineTilemapFormat":
            {
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroFinalLineTilemapFormat.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Intro.CinematicSpriteFrameDefinition":
            {
                SuperMetroid.AssetExtraction.Frontend.Intro.CinematicSpriteFrameDefinition.__StateRegister(__registry);
                return true;
            }
            // As in every other block, the type named in the label is the one whose
            // __StateRegister receives the registry, and the method returns right after that call.
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapTileWord":
            {
                SuperMetroid.AssetExtraction.Frontend.Map.MapTileWord.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankSourcePresentation":
            {
                SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankSourcePresentation.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorDocument":
            {
                SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorDocument.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitleSpritemaps":
            {
                SuperMetroid.AssetExtraction.Frontend.Title.TitleSpritemaps.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.TorizoBellyPaletteFxColorDefinition":
            {
                SuperMetroid.AssetExtraction.Fx.PaletteFx.TorizoBellyPaletteFxColorDefinition.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Fx.AnimatedTileImage":
            {
                SuperMetroid.AssetExtraction.Fx.AnimatedTileImage.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlas":
            {
                SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlas.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Hud.HudTileAtlasPng":
            {
                SuperMetroid.AssetExtraction.Hud.HudTileAtlasPng.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundReplay":
            {
                SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundReplay.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Rooms.RoomBlockCharacters":
            {
                SuperMetroid.AssetExtraction.Rooms.RoomBlockCharacters.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectBlueDoorVisualFiles":
            {
                SuperMetroid.AssetExtraction.Rooms.RoomObjectBlueDoorVisualFiles.__StateRegister(__registry);
                return true;
            }
            // This case makes two registrations for one name. The outer type's __StateRegister
            // runs first, then its nested ItemGraphic enum is registered through Enum. Both happen
            // before true is returned, so a lookup of the outer name always brings the nested enum
            // with it.
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectDynamicCollectibleGraphicsDefinitions":
            {
                SuperMetroid.AssetExtraction.Rooms.RoomObjectDynamicCollectibleGraphicsDefinitions.__StateRegister(__registry);
                // The nested enum's StateGraphName separates the outer and inner type with '+',
                // the same form that reflection's Type.FullName uses for nested types. That string
                // is not a case label in either method, so passing
                // "...RoomObjectDynamicCollectibleGraphicsDefinitions+ItemGraphic" as name returns
                // false. The enum is registered only through its outer type's case.
                __registry.Enum<SuperMetroid.AssetExtraction.Rooms.RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomObjectDynamicCollectibleGraphicsDefinitions+ItemGraphic"));
                // Returning only after both calls means the true result covers the type and its
                // nested enum together. If the first call throws, the second never runs and no
                // result is returned.
                return true;
            }
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectNoobTubeVisualFiles":
            {
                SuperMetroid.AssetExtraction.Rooms.RoomObjectNoobTubeVisualFiles.__StateRegister(__registry);
                return true;
            }
            // Like each other type-only case, this one makes exactly one call, passes the registry
            // through unchanged and adds nothing of its own before returning.
            case "SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteFormat":
            {
                SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteFormat.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Rooms.ScrollingSkyChunks":
            {
                SuperMetroid.AssetExtraction.Rooms.ScrollingSkyChunks.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Samus.Artwork.SamusHyperBeamColours":
            {
                SuperMetroid.AssetExtraction.Samus.Artwork.SamusHyperBeamColours.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Samus.ChargeFlareOffset":
            {
                SuperMetroid.AssetExtraction.Samus.ChargeFlareOffset.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Samus.CueValueStepKindKeys":
            {
                SuperMetroid.AssetExtraction.Samus.CueValueStepKindKeys.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Samus.HyperBeamFxColorDocument":
            {
                SuperMetroid.AssetExtraction.Samus.HyperBeamFxColorDocument.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Samus.ProjectileFrameBindingDocument":
            {
                SuperMetroid.AssetExtraction.Samus.ProjectileFrameBindingDocument.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Samus.ProjectileTrailAtlasExtractor":
            {
                SuperMetroid.AssetExtraction.Samus.ProjectileTrailAtlasExtractor.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.Samus.SamusHyperBeamColorFile":
            {
                SuperMetroid.AssetExtraction.Samus.SamusHyperBeamColorFile.__StateRegister(__registry);
                return true;
            }
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameBounds":
            {
                SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameBounds.__StateRegister(__registry);
                return true;
            }
            // From here to the end of this switch, each label names an enum. It is registered
            // through the registry's generic Enum method with a StateGraphName equal to the label,
            // not through a member on the type itself.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicInstructionKind":
            {
                __registry.Enum<SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicInstructionKind>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicInstructionKind"));
                return true;
            }
            // FileSelectSlotField sits directly in Frontend, while the FileSelect artwork type in
            // DeclaredIn4 sits in Frontend.FileSelect.Artwork. The two strings are unrelated as
            // far as the switch is concerned.
            case "SuperMetroid.AssetExtraction.Frontend.FileSelectSlotField":
            {
                __registry.Enum<SuperMetroid.AssetExtraction.Frontend.FileSelectSlotField>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.FileSelectSlotField"));
                return true;
            }
            // PauseAtlas is registered as an enum through the registry, while the Pause.Artwork
            // classes in both methods are registered by calling their own __StateRegister. The
            // label alone does not show which of the two forms a case uses.
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseAtlas":
            {
                __registry.Enum<SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseAtlas>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseAtlas"));
                return true;
            }
            // InstallerComponentKind is the only label in either method under the Installation
            // namespace. Like the other enum cases, it takes a single Enum call and then returns
            // true.
            case "SuperMetroid.AssetExtraction.Installation.InstallerComponentKind":
            {
                __registry.Enum<SuperMetroid.AssetExtraction.Installation.InstallerComponentKind>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Installation.InstallerComponentKind"));
                return true;
            }
        }
        // As in DeclaredIn4, this point is reached only for a name matched by no label, and the
        // registry has not been touched when false is returned.
        return false;
    }
}

/*
 * Maps a fully qualified type name to the registration call for that type, for two fixed groups of
 * types in the state graph. Each of the two methods takes a name and the registry and compares the
 * name against its own case labels. On a match it either calls the type's static __StateRegister
 * with the registry or, for an enum type, calls the registry's generic Enum method under a
 * StateGraphName built from the same text, then returns true. Any other name, null included,
 * returns false with no registry call. Neither method keeps state, and no name appears in both
 * methods, so at most one of them claims any given name.
 */
namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Handles 61 names, and each one is registered through that type's own static __StateRegister;
    /// none of them goes through the registry's Enum method. The return value says whether this
    /// method owns the name, not whether the registry changed.
    /// </summary>
    private static bool DeclaredIn20(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // A C# string switch compares by ordinal equality, so the name must match a label exactly:
        // same letter case, no surrounding spaces, and dots as separators. A nested-type name
        // written with a plus sign, or an assembly-qualified name, falls through to default. A
        // null name also reaches default, because no constant label equals null.
        switch (name)
        {
            // The label text and the type named in the call are the same fully qualified name,
            // which ties the key a caller passes to the type that registers. For example, passing
            // SuperMetroid.AssetExtraction.Areas.Ceres.CeresWarningTextPages runs
            // CeresWarningTextPages.__StateRegister(__registry) and returns true. A new case needs
            // the name written identically in both places.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresWarningTextPages":
                // The registration call runs before return true, so true is reached only after
                // __StateRegister has returned normally. If it throws, the exception leaves this
                // method and no result is returned.
                SuperMetroid.AssetExtraction.Areas.Ceres.CeresWarningTextPages.__StateRegister(__registry);
                return true;
            // Labels are grouped by namespace, but their order has no effect on which case runs.
            // Each label is a distinct constant, and the compiler rejects a duplicate label within
            // one switch, so a name can never match two cases here.
            case "SuperMetroid.AssetExtraction.Artwork.NamedComposedSheet":
                SuperMetroid.AssetExtraction.Artwork.NamedComposedSheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SheetPacking":
                SuperMetroid.AssetExtraction.Artwork.SheetPacking.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetLayout":
                SuperMetroid.AssetExtraction.Artwork.SpriteSheetLayout.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicFastForwardOn":
                SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicFastForwardOn.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackMetadata":
                SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackMetadata.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundOperationKeys":
                SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundOperationKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.SoundEffectObserver":
                SuperMetroid.AssetExtraction.Audio.SoundEffectObserver.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.SoundEffectRoomStateDefinitions":
                SuperMetroid.AssetExtraction.Audio.SoundEffectRoomStateDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireSkeletonVisualDefinitions":
                SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireSkeletonVisualDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.ZebetiteColorDocument":
                SuperMetroid.AssetExtraction.Bosses.MotherBrain.ZebetiteColorDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.CeresBabyCartridgeShades":
                SuperMetroid.AssetExtraction.Bosses.Ridley.CeresBabyCartridgeShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoSwapArtwork":
                SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoSwapArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadDecoding":
                SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadDecoding.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions":
                SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.SamusSourceDefinitions":
                SuperMetroid.AssetExtraction.CartridgeTables.SamusSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Cartridge.SupportedCartridge":
                SuperMetroid.AssetExtraction.Cartridge.SupportedCartridge.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.ChozoAndTubeColorDefinitions":
                SuperMetroid.AssetExtraction.Enemies.Artwork.ChozoAndTubeColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyAuxiliaryColorFiles":
                SuperMetroid.AssetExtraction.Enemies.EnemyAuxiliaryColorFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyFrameCartridgeLookup":
                SuperMetroid.AssetExtraction.Enemies.EnemyFrameCartridgeLookup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyHeaderTileSet":
                SuperMetroid.AssetExtraction.Enemies.EnemyHeaderTileSet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemySheetShades":
                SuperMetroid.AssetExtraction.Enemies.EnemySheetShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemySheetSource":
                SuperMetroid.AssetExtraction.Enemies.EnemySheetSource.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.GraphicsSetUnplacedArtwork":
                SuperMetroid.AssetExtraction.Enemies.GraphicsSetUnplacedArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSets":
                SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSets.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardIconArtworkFormat":
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardIconArtworkFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectSourcePresentation":
                SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectSourcePresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEyeTilemapFrame":
                SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEyeTilemapFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationScriptDefinitions":
                SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationScriptDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroSheetInks":
                SuperMetroid.AssetExtraction.Frontend.Intro.IntroSheetInks.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapStationLayoutExtractor":
                SuperMetroid.AssetExtraction.Frontend.Map.MapStationLayoutExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseBackdropDefinitions":
                SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseBackdropDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseWireframePresentation":
                SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseWireframePresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelectSheetComposer":
                SuperMetroid.AssetExtraction.Frontend.FileSelectSheetComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.FrontendFloor":
                SuperMetroid.AssetExtraction.Frontend.FrontendFloor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.RedBrinstarGlowPaletteFxColorDefinitions":
                SuperMetroid.AssetExtraction.Fx.PaletteFx.RedBrinstarGlowPaletteFxColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomEffectTintKeys":
                SuperMetroid.AssetExtraction.Fx.RoomEffectTintKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlasFile":
                SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlasFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomPaletteFxPresentationDocument":
                SuperMetroid.AssetExtraction.Fx.RoomPaletteFxPresentationDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageArtwork":
                SuperMetroid.AssetExtraction.Hud.GameplayMessageArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Progression.RoomPlacementNumbers":
                SuperMetroid.AssetExtraction.Progression.RoomPlacementNumbers.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.MessageBoxSheetComposer":
                SuperMetroid.AssetExtraction.Rooms.MessageBoxSheetComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBlockWriters":
                SuperMetroid.AssetExtraction.Rooms.RoomBlockWriters.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawAddressCodec":
                SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawAddressCodec.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectMaridiaElevatubeVisualFiles":
                SuperMetroid.AssetExtraction.Rooms.RoomObjectMaridiaElevatubeVisualFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectRevealAndWallVisualFiles":
                SuperMetroid.AssetExtraction.Rooms.RoomObjectRevealAndWallVisualFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomPaletteSetKeys":
                SuperMetroid.AssetExtraction.Rooms.RoomPaletteSetKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomVisualLayoutFiles":
                SuperMetroid.AssetExtraction.Rooms.RoomVisualLayoutFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.TourianAccessDrawKeys":
                SuperMetroid.AssetExtraction.Rooms.TourianAccessDrawKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.GrappleTileAtlas":
                SuperMetroid.AssetExtraction.Samus.GrappleTileAtlas.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileSpriteExtractor":
                SuperMetroid.AssetExtraction.Samus.ProjectileSpriteExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonDrawOrderCodec":
                SuperMetroid.AssetExtraction.Samus.SamusArmCannonDrawOrderCodec.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork":
                SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusAtmosphericArtworkDefinitions":
                SuperMetroid.AssetExtraction.Samus.SamusAtmosphericArtworkDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBodyCharacterArtwork":
                SuperMetroid.AssetExtraction.Samus.SamusBodyCharacterArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBodyPlacementDecoding":
                SuperMetroid.AssetExtraction.Samus.SamusBodyPlacementDecoding.__StateRegister(__registry);
                return true;
            // SamusChargeColorDocument is handled here, while SamusChargeColorExtractor in the
            // same Samus namespace is handled by DeclaredIn21. Which method owns a type is
            // therefore set by these label lists, not by the type's namespace.
            case "SuperMetroid.AssetExtraction.Samus.SamusChargeColorDocument":
                SuperMetroid.AssetExtraction.Samus.SamusChargeColorDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusSuitColorDocument":
                SuperMetroid.AssetExtraction.Samus.SamusSuitColorDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Video.BgCharacterPlacement":
                SuperMetroid.AssetExtraction.Video.BgCharacterPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameDocuments":
                SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameDocuments.__StateRegister(__registry);
                return true;
            // Types declared directly in SuperMetroid.AssetExtraction are called through global::,
            // which starts name lookup at the root namespace. Without it, a type or namespace
            // named SuperMetroid visible from inside this namespace would be found first, and the
            // qualified name would resolve to something else or fail to compile. The other cases
            // spell the name without global:: and depend on no such nearer symbol existing.
            case "SuperMetroid.AssetExtraction.TourianStatueColorFile":
                global::SuperMetroid.AssetExtraction.TourianStatueColorFile.__StateRegister(__registry);
                return true;
            // Any name not listed here, including every name handled by DeclaredIn21, returns
            // false without touching the registry. A miss is reported only through this return
            // value, not by an exception.
            default:
                return false;
        }
    }

    /// <summary>
    /// Handles 46 names: 43 types registered through their own static __StateRegister and, at the
    /// end, 3 enum types registered through the registry's generic Enum method. Matching, the
    /// meaning of true and false, and the handling of null or unknown names work the same way as in
    /// DeclaredIn20.
    /// </summary>
    private static bool DeclaredIn21(string name, SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Labels here are also exact ordinal matches. A name that differs only in letter case,
        // such as one ending in tileinkdepth rather than TileInkDepth, reaches default and returns
        // false.
        switch (name)
        {
            // As in DeclaredIn20, the label and the called type share one fully qualified name.
            // Passing SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightSourceArtwork runs only
            // CeresFlightSourceArtwork.__StateRegister(__registry) and returns true.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightSourceArtwork":
                SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightSourceArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterControlWords":
                SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterControlWords.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledFrameSharing":
                SuperMetroid.AssetExtraction.Artwork.InstalledFrameSharing.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.ObjCharacterPage":
                SuperMetroid.AssetExtraction.Artwork.ObjCharacterPage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Assets.FixedGridShape":
                SuperMetroid.AssetExtraction.Assets.FixedGridShape.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.TempoChange":
                SuperMetroid.AssetExtraction.Audio.TempoChange.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidColorDocument":
                SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidColorDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.EnemySourceDefinitions":
                SuperMetroid.AssetExtraction.CartridgeTables.EnemySourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.GameplayBasePaletteSourceDefinitions":
                SuperMetroid.AssetExtraction.CartridgeTables.GameplayBasePaletteSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.IntroCinematicSourceDefinitions":
                SuperMetroid.AssetExtraction.CartridgeTables.IntroCinematicSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyTileArtworkFormat":
                SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyTileArtworkFormat.__StateRegister(__registry);
                return true;
            // CorpseRowUpload is a separate key from CorpseRowUploadList further down, even though
            // one name is a prefix of the other. Because matching compares whole strings, the
            // shorter name never reaches the enum registration and the longer one never reaches
            // CorpseRowUpload.__StateRegister.
            case "SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseRowUpload":
                SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseRowUpload.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EncounterArtworkDrawing":
                SuperMetroid.AssetExtraction.Enemies.EncounterArtworkDrawing.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileProgramFrameSources":
                SuperMetroid.AssetExtraction.Enemies.EnemyProjectileProgramFrameSources.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.InstalledEnemyFrameDisplays":
                SuperMetroid.AssetExtraction.Enemies.InstalledEnemyFrameDisplays.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.SpawnedObjectSheetSharing":
                SuperMetroid.AssetExtraction.Enemies.SpawnedObjectSheetSharing.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionSpritePresentation":
                SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresDestructionSpritePresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingExplosionSpritePresentation":
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingExplosionSpritePresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextDefinitions":
                SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingPercentageGlyphDefinitions":
                SuperMetroid.AssetExtraction.Frontend.Ending.EndingPercentageGlyphDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotUploads":
                SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotUploads.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroFontCharacters":
                SuperMetroid.AssetExtraction.Frontend.Intro.IntroFontCharacters.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSpriteFormat":
                SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSpriteFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapScreenDocument":
                SuperMetroid.AssetExtraction.Frontend.Map.MapScreenDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorPhase":
                SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorPhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelectTextControls":
                SuperMetroid.AssetExtraction.Frontend.FileSelectTextControls.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.ColourEffectRecordRun":
                SuperMetroid.AssetExtraction.Fx.PaletteFx.ColourEffectRecordRun.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.TitleLogoFadePaletteFxColorDefinitions":
                SuperMetroid.AssetExtraction.Fx.PaletteFx.TitleLogoFadePaletteFxColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.HudSheetPlacement":
                SuperMetroid.AssetExtraction.Hud.HudSheetPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Installation.GameInstallationLayout":
                SuperMetroid.AssetExtraction.Installation.GameInstallationLayout.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RetailRooms":
                SuperMetroid.AssetExtraction.Rooms.RetailRooms.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundPeriod":
                SuperMetroid.AssetExtraction.Rooms.RoomBackgroundPeriod.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomCharacterArtworkFiles":
                SuperMetroid.AssetExtraction.Rooms.RoomCharacterArtworkFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.InstalledCrystalFlashColors":
                SuperMetroid.AssetExtraction.Samus.Artwork.InstalledCrystalFlashColors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.SamusColourSets":
                SuperMetroid.AssetExtraction.Samus.Artwork.SamusColourSets.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.BeamTileExtractor":
                SuperMetroid.AssetExtraction.Samus.BeamTileExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.GrappleFlarePlacementExtractor":
                SuperMetroid.AssetExtraction.Samus.GrappleFlarePlacementExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.PowerBombGlowColorFile":
                SuperMetroid.AssetExtraction.Samus.PowerBombGlowColorFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusAtmosphericSourceArtwork":
                SuperMetroid.AssetExtraction.Samus.SamusAtmosphericSourceArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusChargeColorExtractor":
                SuperMetroid.AssetExtraction.Samus.SamusChargeColorExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Video.BgCharacterWords":
                SuperMetroid.AssetExtraction.Video.BgCharacterWords.__StateRegister(__registry);
                return true;
            // ArtworkJson and GameplayBasePaletteDocument are declared directly in
            // SuperMetroid.AssetExtraction. They use global:: for the same root-anchored lookup as
            // TourianStatueColorFile in DeclaredIn20, so a nearer symbol named SuperMetroid cannot
            // capture the call.
            case "SuperMetroid.AssetExtraction.ArtworkJson":
                global::SuperMetroid.AssetExtraction.ArtworkJson.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.GameplayBasePaletteDocument":
                global::SuperMetroid.AssetExtraction.GameplayBasePaletteDocument.__StateRegister(__registry);
                return true;
            // C# enums cannot declare methods, so these types have no __StateRegister of their
            // own. Instead the registry's generic Enum method receives the enum as its type
            // argument, together with a StateGraphName built from the very text of the case label.
            // Traced: the name SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseRowUploadList
            // registers CorpseRowUploadList under a StateGraphName holding that same string, then
            // returns true.
            case "SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseRowUploadList":
                // The type argument uses global:: for root-anchored lookup, like the
                // root-namespace cases above. The trailing false is passed the same way for all
                // three enums in this method.
                __registry.Enum<global::SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseRowUploadList>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseRowUploadList"), false);
                return true;
            // Same pattern for EndingPaletteId. The StateGraphName string must stay identical to
            // the label and to the type's full name; otherwise the registry would hold the enum
            // under a key different from the one matched here.
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteId":
                __registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteId>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteId"), false);
                return true;
            // TileInkDepth is declared in SuperMetroid.AssetExtraction.Frontend. The label, the
            // type argument and the StateGraphName text all spell that same path, so renaming or
            // moving the enum means changing all three together.
            case "SuperMetroid.AssetExtraction.Frontend.TileInkDepth":
                __registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.TileInkDepth>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.TileInkDepth"), false);
                return true;
            // Unlisted names, null and every name owned by DeclaredIn20 arrive here and return
            // false without any registry call.
            default:
                return false;
        }
    }
}

/*
 * Turns one fully qualified type name into one registration on the caller's shared
 * IStateGraphRegistry, split into two groups of names with no entry in common. DeclaredIn28 and
 * DeclaredIn29 are private parts of the static partial class GeneratedStateGraph, so only its
 * other parts can call them. Both pass the caller's registry instance unchanged to whatever they
 * register. A class registers itself through its own static __StateRegister. An enumeration is
 * written through the registry's Enum<T>, with a StateGraphName that repeats the label. Neither
 * method keeps any state of its own, so everything a call produces lands in the registry or in the
 * called type.
 */
namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Looks up one fully qualified state type name and runs its registration against the shared
    /// registry. Returns true when this group handled the name and false when it did not, so the
    /// caller can treat the name as unknown. Each call registers at most one type, and every call
    /// with a matching name registers it again.
    /// </summary>
    private static bool DeclaredIn28(string name, global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Matching is an exact, case-sensitive, ordinal string comparison, so the name must carry
        // the full namespace with no surrounding whitespace. A null name matches no case and falls
        // through to default, returning false. The order of the cases has no effect on which one
        // matches. Two identical labels would not compile.
        switch (name)
        {
            // Each label must spell out exactly the type whose __StateRegister it calls. If a type
            // is renamed or moved, the global:: reference stops compiling, but the label string
            // does not. A stale label makes lookups by the new name return false.
            case "SuperMetroid.AssetExtraction.Artwork.ComposedSpriteSheet": global::SuperMetroid.AssetExtraction.Artwork.ComposedSpriteSheet.__StateRegister(__registry); return true;
            // Matching compares whole strings, never prefixes.
            // "SuperMetroid.AssetExtraction.Artwork.Shade" matches nothing here, falls to default
            // and returns false, even though it is the start of this label.
            case "SuperMetroid.AssetExtraction.Artwork.ShadeColours": global::SuperMetroid.AssetExtraction.Artwork.ShadeColours.__StateRegister(__registry); return true;
            // The global:: prefix makes the compiler resolve this path from the root namespace. A
            // type or namespace named SuperMetroid nested inside SuperMetroid.AssetExtraction
            // therefore cannot capture the reference and send the call to the wrong type.
            case "SuperMetroid.AssetExtraction.Artwork.SnesMode7TileEncoder": global::SuperMetroid.AssetExtraction.Artwork.SnesMode7TileEncoder.__StateRegister(__registry); return true;
            // SpriteArtwork, SpriteArtworkId on the next line and the SpriteArtworkKind
            // enumeration further down are three separate labels.
            // "SuperMetroid.AssetExtraction.Artwork.SpriteArtworkId" lands only on its own case,
            // never on this shorter one.
            case "SuperMetroid.AssetExtraction.Artwork.SpriteArtwork": global::SuperMetroid.AssetExtraction.Artwork.SpriteArtwork.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteArtworkId": global::SuperMetroid.AssetExtraction.Artwork.SpriteArtworkId.__StateRegister(__registry); return true;
            // SpritePart here and SpritemapPart in DeclaredIn2 differ only by "map". Each group
            // returns false for the other's name.
            case "SuperMetroid.AssetExtraction.Artwork.SpritePart": global::SuperMetroid.AssetExtraction.Artwork.SpritePart.__StateRegister(__registry); return true;
            // Entries are grouped by namespace, with a sub-namespace such as Audio.Synthesis
            // listed before the types that sit directly in Audio. The grouping only helps a reader
            // find an entry and has no effect on matching.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioAssetJson": global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioAssetJson.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.AudioUploadSourceDefinitions": global::SuperMetroid.AssetExtraction.Audio.AudioUploadSourceDefinitions.__StateRegister(__registry); return true;
            // Every section ends in return true because C# does not let control fall from one case
            // section into the next. A section left without its return would fail to compile
            // instead of running the following registration.
            case "SuperMetroid.AssetExtraction.Audio.InstalledSoundEffectClip": global::SuperMetroid.AssetExtraction.Audio.InstalledSoundEffectClip.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.SoundEffectCommandDefinitions": global::SuperMetroid.AssetExtraction.Audio.SoundEffectCommandDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.SpcUploadStreamReader": global::SuperMetroid.AssetExtraction.Audio.SpcUploadStreamReader.__StateRegister(__registry); return true;
            // The name must carry every namespace segment.
            // "SuperMetroid.AssetExtraction.Bosses.MotherBrainBeamColourExtractor", without
            // ".MotherBrain", returns false here, because only the full path with both segments is
            // a label.
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBeamColourExtractor": global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBeamColourExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadDocument": global::SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.BotwoonColorFile": global::SuperMetroid.AssetExtraction.Bosses.BotwoonColorFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.PhantoonBg2FrameCatalog": global::SuperMetroid.AssetExtraction.Bosses.PhantoonBg2FrameCatalog.__StateRegister(__registry); return true;
            // CartridgeTables and the Cartridge namespace used in DeclaredIn29 are different
            // segments. "CartridgeTables.EnemyHeaderWords" and "Cartridge.LittleEndianBytes" never
            // collide, because the whole string is compared.
            case "SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions": global::SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.GunshipLiftoffTransferDefinition": global::SuperMetroid.AssetExtraction.Enemies.GunshipLiftoffTransferDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.SpawnedObjectOwnerNames": global::SuperMetroid.AssetExtraction.Enemies.SpawnedObjectOwnerNames.__StateRegister(__registry); return true;
            // Tourian, Maridia and Ceres each have a RoomEnemyGraphicsSetDefinitions type, and
            // each is listed in a different group: this one, DeclaredIn29 and DeclaredIn2. A
            // lookup for any one of them succeeds in exactly one group.
            case "SuperMetroid.AssetExtraction.Enemies.TourianRoomEnemyGraphicsSetDefinitions": global::SuperMetroid.AssetExtraction.Enemies.TourianRoomEnemyGraphicsSetDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtworkKeys": global::SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtworkKeys.__StateRegister(__registry); return true;
            // CeresFlightActorLayoutDocument here and CeresFlightActorLayoutFormat in DeclaredIn29
            // share everything but the last word. This group returns false for the Format name,
            // and DeclaredIn29 returns false for this one.
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightActorLayoutDocument": global::SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightActorLayoutDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.CreditsGlyphKey": global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.CreditsGlyphKey.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextDocument": global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextDocument.__StateRegister(__registry); return true;
            // MapArrowEntry here and MapArrowExtractor in DeclaredIn29 also sit in different
            // namespaces: Frontend.Map.Artwork and Frontend.Map. Both the namespace and the type
            // name must match for a lookup to succeed.
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapArrowEntry": global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapArrowEntry.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapCellCharacterDefinitions": global::SuperMetroid.AssetExtraction.Frontend.Map.MapCellCharacterDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapTileWords": global::SuperMetroid.AssetExtraction.Frontend.Map.MapTileWords.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorLayoutFile": global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorLayoutFile.__StateRegister(__registry); return true;
            // TitlePaletteDocument sits in Frontend.Title, while TitlePaletteFormat in DeclaredIn3
            // sits one level deeper in Frontend.Title.Artwork. Swapping the type name without
            // changing the namespace matches neither entry.
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteDocument": global::SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteDocument.__StateRegister(__registry); return true;
            // A call whose __StateRegister throws never reaches its return true. The exception
            // leaves DeclaredIn28, and any entries the type wrote before it threw stay in the
            // registry.
            case "SuperMetroid.AssetExtraction.Installation.GameContentIdentitySnapshot": global::SuperMetroid.AssetExtraction.Installation.GameContentIdentitySnapshot.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.MotherBrainEscapeGateDrawKeys": global::SuperMetroid.AssetExtraction.Rooms.MotherBrainEscapeGateDrawKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundImageGeometry": global::SuperMetroid.AssetExtraction.Rooms.RoomBackgroundImageGeometry.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBlockInventory": global::SuperMetroid.AssetExtraction.Rooms.RoomBlockInventory.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteDocument": global::SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteDocument.__StateRegister(__registry); return true;
            // Samus entries follow the Rooms entries here, and their relative order makes no
            // difference. For instance, "SuperMetroid.AssetExtraction.Samus.ChargeFlareSprites" is
            // tested against this label only as one whole string.
            case "SuperMetroid.AssetExtraction.Samus.ChargeFlareSprites": global::SuperMetroid.AssetExtraction.Samus.ChargeFlareSprites.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.GrappleSwingFrameExtractor": global::SuperMetroid.AssetExtraction.Samus.GrappleSwingFrameExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorFormat": global::SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusOverlaySheetComposer": global::SuperMetroid.AssetExtraction.Samus.SamusOverlaySheetComposer.__StateRegister(__registry); return true;
            // The same __registry reference reaches each __StateRegister. Two lookups by two
            // different names therefore both write into one registry, and each call adds its own
            // entry.
            case "SuperMetroid.AssetExtraction.Video.BgArtworkBindings": global::SuperMetroid.AssetExtraction.Video.BgArtworkBindings.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Video.GameplayColourImage": global::SuperMetroid.AssetExtraction.Video.GameplayColourImage.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Video.SnesCgram": global::SuperMetroid.AssetExtraction.Video.SnesCgram.__StateRegister(__registry); return true;
            // EnemyExtendedFrameDocumentOrder is a class registered here, while
            // EnemyExtendedFrameLayers is an enumeration registered through Enum<T> in
            // DeclaredIn2. Both stem from "EnemyExtendedFrame" but take different registration
            // paths in different groups.
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameDocumentOrder": global::SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameDocumentOrder.__StateRegister(__registry); return true;
            // ImportSpanQueries sits directly in SuperMetroid.AssetExtraction but is still written
            // with the full global:: path. The bare name "ImportSpanQueries" matches no label and
            // returns false, because callers must pass the namespace-qualified form.
            case "SuperMetroid.AssetExtraction.ImportSpanQueries": global::SuperMetroid.AssetExtraction.ImportSpanQueries.__StateRegister(__registry); return true;
            // An enum has no declaration of its own to call __StateRegister on, so the registry
            // records it directly from the type argument. declared: false marks it as registered
            // that way. The StateGraphName text repeats the case label, and both must stay
            // identical or the registry entry will not line up with the lookup name.
            case "SuperMetroid.AssetExtraction.Artwork.SpriteArtworkKind": __registry.Enum<global::SuperMetroid.AssetExtraction.Artwork.SpriteArtworkKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Artwork.SpriteArtworkKind"), false); return true;
            // Registered like the enum above: its name lives directly under
            // SuperMetroid.AssetExtraction, so the label and the StateGraphName carry that shorter
            // namespace.
            case "SuperMetroid.AssetExtraction.DuplicatePropertyScope": __registry.Enum<global::SuperMetroid.AssetExtraction.DuplicatePropertyScope>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.DuplicatePropertyScope"), false); return true;
            // Any name not listed here, including an empty string, is reported as not handled and
            // nothing is written to the registry.
            default: return false;
        }
    }

    /// <summary>
    /// Same contract as the group above, covering a different set of type names. True means this
    /// group matched the name and registered the type; false means the registry was left untouched.
    /// </summary>
    private static bool DeclaredIn29(string name, global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Exact, case-sensitive comparison against the full namespace-qualified name; a null or
        // unlisted name reaches default.
        switch (name)
        {
            // A label here must name the same type as the __StateRegister call that follows it, or
            // the type becomes unreachable by its real name.
            case "SuperMetroid.AssetExtraction.Artwork.InstalledBackgroundSetKeys": global::SuperMetroid.AssetExtraction.Artwork.InstalledBackgroundSetKeys.__StateRegister(__registry); return true;
            // Like every class label in this group, this one is tested only after name has been
            // compared against the label text. A lookup such as
            // "SuperMetroid.AssetExtraction.Audio.AudioSoundOperationJsonConverter", which drops
            // ".Synthesis", returns false.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundOperationJsonConverter": global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundOperationJsonConverter.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspGlobalControls": global::SuperMetroid.AssetExtraction.Audio.Synthesis.SnesDspGlobalControls.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.InstalledClipFiles": global::SuperMetroid.AssetExtraction.Audio.InstalledClipFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidColorDefinitions": global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.BabyMetroidColorDefinitions.__StateRegister(__registry); return true;
            // CeresRidleyGetawayBoostDelayFormat sits in Bosses.Ridley.Artwork, while
            // CeresRidleyGetawayBoostDelayDocument in DeclaredIn3 sits in Bosses.Ridley. Neither
            // group answers for the other's name.
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyGetawayBoostDelayFormat": global::SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork.CeresRidleyGetawayBoostDelayFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.NorfairRidleyColorFile": global::SuperMetroid.AssetExtraction.Bosses.Ridley.NorfairRidleyColorFile.__StateRegister(__registry); return true;
            // DraygonColorFile sits directly in Bosses, two segments shallower than the
            // Ridley.Artwork entry above it. Adding an extra segment to this name, such as
            // ".Draygon", makes the lookup return false.
            case "SuperMetroid.AssetExtraction.Bosses.DraygonColorFile": global::SuperMetroid.AssetExtraction.Bosses.DraygonColorFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.EnemyHeaderWords": global::SuperMetroid.AssetExtraction.CartridgeTables.EnemyHeaderWords.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.PauseReserveTankVisualWords": global::SuperMetroid.AssetExtraction.CartridgeTables.PauseReserveTankVisualWords.__StateRegister(__registry); return true;
            // This is the Cartridge namespace, not CartridgeTables. The shared prefix does not
            // matter, because whole strings are compared.
            case "SuperMetroid.AssetExtraction.Cartridge.LittleEndianBytes": global::SuperMetroid.AssetExtraction.Cartridge.LittleEndianBytes.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.CeresElevatorArrivalCommonSpawner": global::SuperMetroid.AssetExtraction.Enemies.Artwork.CeresElevatorArrivalCommonSpawner.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingSources": global::SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingSources.__StateRegister(__registry); return true;
            // Each entry registers one type and returns at once. Asking this group for
            // EnemySheetInputs does not also register InstalledEnemyArtwork on the next line, even
            // though the two sit side by side.
            case "SuperMetroid.AssetExtraction.Enemies.EnemySheetInputs": global::SuperMetroid.AssetExtraction.Enemies.EnemySheetInputs.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.InstalledEnemyArtwork": global::SuperMetroid.AssetExtraction.Enemies.InstalledEnemyArtwork.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.MaridiaRoomEnemyGraphicsSetDefinitions": global::SuperMetroid.AssetExtraction.Enemies.MaridiaRoomEnemyGraphicsSetDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.SharedSpawnerFrames": global::SuperMetroid.AssetExtraction.Enemies.SharedSpawnerFrames.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightActorLayoutFormat": global::SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightActorLayoutFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresSceneActors": global::SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresSceneActors.__StateRegister(__registry); return true;
            // EndingCloudSpritePresentation here and EndingCloudSpriteDefinitions in DeclaredIn2
            // share the namespace and stem. Only the last word decides which group matches.
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCloudSpritePresentation": global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCloudSpritePresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingMode7ArtworkFiles": global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingMode7ArtworkFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.SelectedArtworkFile": global::SuperMetroid.AssetExtraction.Frontend.Ending.SelectedArtworkFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverPresentationFormat": global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverPresentationFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapArrowExtractor": global::SuperMetroid.AssetExtraction.Frontend.Map.MapArrowExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.SceneColourDocument": global::SuperMetroid.AssetExtraction.Frontend.Map.SceneColourDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseEquipmentBaseExtractor": global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseEquipmentBaseExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseMenuButtonLabels": global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseMenuButtonLabels.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseTileSetDefinitions": global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseTileSetDefinitions.__StateRegister(__registry); return true;
            // Types sitting directly in Frontend come after all of Frontend's sub-namespaces. A
            // name that puts this type under Frontend.Pause instead returns false.
            case "SuperMetroid.AssetExtraction.Frontend.MenuAnimationTimings": global::SuperMetroid.AssetExtraction.Frontend.MenuAnimationTimings.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.MenuSpriteExtractor": global::SuperMetroid.AssetExtraction.Frontend.MenuSpriteExtractor.__StateRegister(__registry); return true;
            // ScreenCharacters here and ScreenCharacterRun in DeclaredIn2 both stem from
            // "ScreenCharacter". "SuperMetroid.AssetExtraction.Frontend.ScreenCharacter" matches
            // neither and returns false in both groups.
            case "SuperMetroid.AssetExtraction.Frontend.ScreenCharacters": global::SuperMetroid.AssetExtraction.Frontend.ScreenCharacters.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.Artwork.RoomPaletteFxPresentationFormat": global::SuperMetroid.AssetExtraction.Fx.Artwork.RoomPaletteFxPresentationFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.MaridiaEnvironmentalPaletteFxColorDefinitions": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.MaridiaEnvironmentalPaletteFxColorDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.UpperCrateriaEscapeRedFlashPaletteFxColorDefinitions": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.UpperCrateriaEscapeRedFlashPaletteFxColorDefinitions.__StateRegister(__registry); return true;
            // The plural "Definitions" is part of this label.
            // ZebesExplosionLayerFadePaletteFxColorDefinition in DeclaredIn3 ends in the singular,
            // so dropping or adding a trailing "s" moves a name between those two groups or out of
            // both.
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionWhiteoutPaletteFxColorDefinitions": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionWhiteoutPaletteFxColorDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.CodeSpawnedColourEffects": global::SuperMetroid.AssetExtraction.Fx.CodeSpawnedColourEffects.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationPictureSizeDefinitions": global::SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationPictureSizeDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxLayer3TilemapExtractor": global::SuperMetroid.AssetExtraction.Fx.RoomFxLayer3TilemapExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.TourianStatueTileWindow": global::SuperMetroid.AssetExtraction.Fx.TourianStatueTileWindow.__StateRegister(__registry); return true;
            // Hud is a namespace segment of its own. "SuperMetroid.AssetExtraction.HudImageSheet"
            // has no such segment and returns false.
            case "SuperMetroid.AssetExtraction.Hud.HudImageSheet": global::SuperMetroid.AssetExtraction.Hud.HudImageSheet.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.SkyTilemap": global::SuperMetroid.AssetExtraction.Rooms.SkyTilemap.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.WrittenPictureSheetComposer": global::SuperMetroid.AssetExtraction.Rooms.WrittenPictureSheetComposer.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.HyperBeamFxColorExtractor": global::SuperMetroid.AssetExtraction.Samus.HyperBeamFxColorExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.InstalledSamusHyperBeamColors": global::SuperMetroid.AssetExtraction.Samus.InstalledSamusHyperBeamColors.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.ProjectileFrameBindingExtractor": global::SuperMetroid.AssetExtraction.Samus.ProjectileFrameBindingExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBodyTileTransfer": global::SuperMetroid.AssetExtraction.Samus.SamusBodyTileTransfer.__StateRegister(__registry); return true;
            // A repeated lookup by this name calls __StateRegister again each time. Nothing in
            // this method remembers earlier matches, so any handling of repeats rests with the
            // registry or the called type.
            case "SuperMetroid.AssetExtraction.Samus.SamusProjectileDirectionCodec": global::SuperMetroid.AssetExtraction.Samus.SamusProjectileDirectionCodec.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Video.GameplayVramLayout": global::SuperMetroid.AssetExtraction.Video.GameplayVramLayout.__StateRegister(__registry); return true;
            // This is the last class label in the group. The enumerations follow, and their
            // relative order with the classes does not change which case a name selects.
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemySpritemapComposedFrames": global::SuperMetroid.AssetExtraction.World.Artwork.EnemySpritemapComposedFrames.__StateRegister(__registry); return true;
            // Enum registered without its own declaration, as in the other group: declared: false,
            // and the name string repeated verbatim from the case label.
            case "SuperMetroid.AssetExtraction.Artwork.SpriteImageColours": __registry.Enum<global::SuperMetroid.AssetExtraction.Artwork.SpriteImageColours>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Artwork.SpriteImageColours"), false); return true;
            // This enumeration sits four segments below SuperMetroid.AssetExtraction, and that
            // whole path appears twice, in the label and in the StateGraphName. Moving the enum
            // means editing both strings and the type argument together.
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteKind": __registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteKind"), false); return true;
            // Returning false keeps a lookup miss distinct from a successful registration; the
            // caller decides whether the name is reported as unknown.
            default: return false;
        }
    }
}

/*
 * Registers types with an IStateGraphRegistry by looking up their fully qualified names, split
 * across two lookup methods that each cover their own fixed set of names. Each method switches on
 * the exact name string. A match either calls that type's static __StateRegister with the registry
 * or, for the one enum in each method, calls the registry's Enum method directly, and then returns
 * true. A name the method does not know returns false and leaves the registry alone. Neither
 * method keeps state of its own: the registry comes in as an argument and is passed on unchanged.
 */
using Environment = System.Environment;
using EnvironmentVariableTarget = System.EnvironmentVariableTarget;
using MidpointRounding = System.MidpointRounding;
using Math = System.Math;
using IFormatProvider = System.IFormatProvider;
using Type = System.Type;
using TypeCode = System.TypeCode;
using CultureInfo = System.Globalization.CultureInfo;
namespace SuperMetroid.AssetExtraction;
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns true only after the registration for a known name has run, and false for any other
    /// name. The only effect is the call made on or with __registry. For example,
    /// "SuperMetroid.AssetExtraction.Hud.GameplayHudCell" reaches GameplayHudCell.__StateRegister
    /// and yields true, while "SuperMetroid.AssetExtraction.Hud.HudImageTiles" yields false here
    /// because only DeclaredIn31 lists it. Being private static, it is reachable only from members
    /// of GeneratedStateGraph.
    /// </summary>
    private static bool DeclaredIn30(System.String name, global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // A C# string switch uses ordinal, case-sensitive equality, so only the exact fully
        // qualified name matches. "SuperMetroid.AssetExtraction.Artwork.SpriteFrame" hits its
        // case, but "SpriteFrame", a lower-cased spelling, or a name with trailing spaces falls
        // through to return false. A null name matches no case and also yields false, with no
        // exception.
        switch (name)
        {
            // Each label repeats, as a literal, the same namespace path as the global:: call
            // beneath it. If a type is moved or renamed, both must change together. A stale call
            // fails to compile, and a stale label makes this method report false for the new name.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresDoorVisualFormat":
                // The global:: prefix resolves from the root namespace, so each call stays bound
                // to the intended type even though the file declares aliases such as Type, Math
                // and Environment. The line compiles only while the named type exposes an
                // accessible static __StateRegister that accepts an IStateGraphRegistry.
                global::SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresDoorVisualFormat.__StateRegister(__registry);
                // The return comes after the registration call, so if __StateRegister throws, the
                // exception leaves this method before true is returned. A true result therefore
                // means the call completed.
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightPalette":
                global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightPalette.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Tourian.Artwork.TourianStatuePalettes":
                global::SuperMetroid.AssetExtraction.Areas.Tourian.Artwork.TourianStatuePalettes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledSheetShadeDocument":
                global::SuperMetroid.AssetExtraction.Artwork.InstalledSheetShadeDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteFrame":
                // Only this exact name matches. SpritePartFrames, which shares the SpriteFrame
                // stem, is a separate case in DeclaredIn31, and neither string can match the
                // other's label.
                global::SuperMetroid.AssetExtraction.Artwork.SpriteFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.DspVoiceMask":
                global::SuperMetroid.AssetExtraction.Audio.Synthesis.DspVoiceMask.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcMusicChannel":
                global::SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcMusicChannel.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDriverBytes":
                global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcDriverBytes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectImage":
                global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectTables":
                global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectTables.__StateRegister(__registry);
                return true;
            // Within this list, names are ordered by namespace, with deeper namespaces such as
            // Audio.Synthesis placed before types directly in Audio, and alphabetically inside
            // each group. The enum case comes last. Nothing depends on this order, because each
            // label is a distinct constant and the matching branch is the same wherever it sits.
            case "SuperMetroid.AssetExtraction.Audio.InstalledSoundEffectSetShape":
                global::SuperMetroid.AssetExtraction.Audio.InstalledSoundEffectSetShape.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireBodyVisualDefinitions":
                global::SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork.CrocomireBodyVisualDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidColorCatalog":
                global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.BabyMetroidColorCatalog.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoSwapArtworkDefinitions":
                global::SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoSwapArtworkDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.BossBodyPaintedCell":
                global::SuperMetroid.AssetExtraction.Bosses.BossBodyPaintedCell.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.RoomFxLayer3SourceDefinitions":
                global::SuperMetroid.AssetExtraction.CartridgeTables.RoomFxLayer3SourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSetMembers":
                global::SuperMetroid.AssetExtraction.Enemies.RoomEnemyGraphicsSetMembers.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Escape.Artwork.EscapeTextSheetFormat":
                global::SuperMetroid.AssetExtraction.Escape.Artwork.EscapeTextSheetFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoSpriteDocument":
                global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoSpriteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoSpriteFormat":
                global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoSpriteFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardSpriteFormat":
                global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardSpriteFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotUploadDefinition":
                global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotUploadDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingSheetTransfer":
                global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingSheetTransfer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingSpaceBackdropColours":
                global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingSpaceBackdropColours.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingTextExtractor":
                global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTextExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverLayoutDocument":
                global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverLayoutDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCaretSpriteDocument":
                global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCaretSpriteDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroDiscoveryActorSpriteFormat":
                global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroDiscoveryActorSpriteFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroCinematicArtworkFiles":
                global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroCinematicArtworkFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapLandmarkFormat":
                global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapLandmarkFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapCharacterArtwork":
                global::SuperMetroid.AssetExtraction.Frontend.Map.MapCharacterArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentBaseDocument":
                global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentBaseDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleGradientStop":
                global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleGradientStop.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.FrontendFloorSheetComposer":
                global::SuperMetroid.AssetExtraction.Frontend.FrontendFloorSheetComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.RoomFxPaletteBlendExtractor":
                global::SuperMetroid.AssetExtraction.Fx.RoomFxPaletteBlendExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudCell":
                global::SuperMetroid.AssetExtraction.Hud.GameplayHudCell.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomAppearanceComposition":
                global::SuperMetroid.AssetExtraction.Rooms.RoomAppearanceComposition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomMetatileAtlas":
                global::SuperMetroid.AssetExtraction.Rooms.RoomMetatileAtlas.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectDraygonCannonVisualFiles":
                global::SuperMetroid.AssetExtraction.Rooms.RoomObjectDraygonCannonVisualFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectRunHeaderCodec":
                global::SuperMetroid.AssetExtraction.Rooms.RoomObjectRunHeaderCodec.__StateRegister(__registry);
                return true;
            // Matching is on the whole string, so this plural RoomStaticPalettes and the singular
            // RoomStaticPalette handled in DeclaredIn31 route to different types even though one
            // name is a prefix of the other.
            case "SuperMetroid.AssetExtraction.Rooms.RoomStaticPalettes":
                global::SuperMetroid.AssetExtraction.Rooms.RoomStaticPalettes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.InstalledSamusDeathPalettes":
                global::SuperMetroid.AssetExtraction.Samus.Artwork.InstalledSamusDeathPalettes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.InstalledSamusFullBodyCycleColors":
                global::SuperMetroid.AssetExtraction.Samus.InstalledSamusFullBodyCycleColors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorDocument":
                global::SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusHyperBeamColorExtractor":
                global::SuperMetroid.AssetExtraction.Samus.SamusHyperBeamColorExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusOverreadServicesReader":
                global::SuperMetroid.AssetExtraction.Samus.SamusOverreadServicesReader.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusSpritemapId":
                global::SuperMetroid.AssetExtraction.Samus.SamusSpritemapId.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameFamilies":
                global::SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameFamilies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemySpritemapDocuments":
                global::SuperMetroid.AssetExtraction.World.Artwork.EnemySpritemapDocuments.__StateRegister(__registry);
                return true;
            // The C# compiler rejects a repeated case label within one switch, so each name here
            // maps to exactly one branch. A new name must not duplicate an existing label, and it
            // needs its own call followed by return true, because C# sections cannot fall through
            // into the next case.
            case "SuperMetroid.AssetExtraction.SelectedPresentationHashAppearances":
                global::SuperMetroid.AssetExtraction.SelectedPresentationHashAppearances.__StateRegister(__registry);
                return true;
            // This type is registered through the registry itself rather than through a static
            // __StateRegister on the type. The generic Enum method receives GameplayMessageRoutine
            // as its type argument.
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageRoutine":
                // The StateGraphName is built from the same literal as the case label plus
                // Array.Empty, which hands back a shared zero-length Type array rather than
                // allocating one per call. Unlike the __StateRegister branches, this one
                // dereferences __registry directly, so a null registry throws
                // NullReferenceException here.
                __registry.Enum<global::SuperMetroid.AssetExtraction.Hud.GameplayMessageRoutine>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayMessageRoutine", global::System.Array.Empty<global::System.Type>()), false);
                return true;
        }

        // Reached only when no label matched, including a null name. No call is made on this path,
        // so false means nothing was registered. A null registry is also harmless when the name is
        // unknown.
        return false;
    }

    /// <summary>
    /// Follows the same contract as DeclaredIn30 over a different set of names: true after the
    /// matching registration, false with no effect otherwise. None of the names shown appears in
    /// both methods. For example, "SuperMetroid.AssetExtraction.Artwork.SpriteFrame" returns false
    /// here and true in DeclaredIn30, so trying both methods with one name performs at most one
    /// registration among these.
    /// </summary>
    private static bool DeclaredIn31(System.String name, global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // The lookup still compares the entire string.
        // "SuperMetroid.AssetExtraction.Rooms.RoomMetatileFormats", which differs from a label
        // only by a trailing letter, matches nothing and returns false.
        switch (name)
        {
            case "SuperMetroid.AssetExtraction.Areas.Ceres.SpaceColonyCaptionTileDefinitions":
                global::SuperMetroid.AssetExtraction.Areas.Ceres.SpaceColonyCaptionTileDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterDocumentDefinitions":
                global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterDocumentDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Artwork.InstalledSheetManifests":
                global::SuperMetroid.AssetExtraction.Artwork.InstalledSheetManifests.__StateRegister(__registry);
                return true;
            // This is distinct from SpriteFrame in DeclaredIn30. Renaming either type means
            // updating the one label that names it, in whichever method holds it.
            case "SuperMetroid.AssetExtraction.Artwork.SpritePartFrames":
                global::SuperMetroid.AssetExtraction.Artwork.SpritePartFrames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicRepeat":
                global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicRepeat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.LowHealthPriorityPair":
                global::SuperMetroid.AssetExtraction.Audio.LowHealthPriorityPair.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.SoundEffectRendering":
                global::SuperMetroid.AssetExtraction.Audio.SoundEffectRendering.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Audio.SoundEffectSpan":
                global::SuperMetroid.AssetExtraction.Audio.SoundEffectSpan.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainRoomColorPresentation":
                global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainRoomColorPresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.ComposedBossBodyFrame":
                global::SuperMetroid.AssetExtraction.Bosses.ComposedBossBodyFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.KraidBackgroundArtworkFormat":
                global::SuperMetroid.AssetExtraction.Bosses.KraidBackgroundArtworkFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.KraidColorDocument":
                global::SuperMetroid.AssetExtraction.Bosses.KraidColorDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Bosses.KraidHeadArtworkDefinitions":
                global::SuperMetroid.AssetExtraction.Bosses.KraidHeadArtworkDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.GameOptionsSourceDefinitions":
                global::SuperMetroid.AssetExtraction.CartridgeTables.GameOptionsSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.GameOverSourceDefinitions":
                global::SuperMetroid.AssetExtraction.CartridgeTables.GameOverSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.CartridgeTables.RoomBackgroundSourceDefinitions":
                global::SuperMetroid.AssetExtraction.CartridgeTables.RoomBackgroundSourceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerPresenceDefinitions":
                global::SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerPresenceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoSpritePresentation":
                global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingLogoSpritePresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEggEffectSpritePresentation":
                global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEggEffectSpritePresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.IntroCinematicPaletteFile":
                global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroCinematicPaletteFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenDefinitions":
                global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.WorldMapLabelDocument":
                global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.WorldMapLabelDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapScreenExtractor":
                global::SuperMetroid.AssetExtraction.Frontend.Map.MapScreenExtractor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorSourcePresentation":
                global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorSourcePresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseGridPoint":
                global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseGridPoint.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveUiFile":
                global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveUiFile.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianEscapeSharedRedFlashPaletteFxColorDefinitions":
                global::SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianEscapeSharedRedFlashPaletteFxColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianStatueGreyPaletteFxColorDefinitions":
                global::SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianStatueGreyPaletteFxColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.AnimatedTileVramDestinationDefinitions":
                global::SuperMetroid.AssetExtraction.Fx.AnimatedTileVramDestinationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFxRoomShades":
                global::SuperMetroid.AssetExtraction.Fx.PaletteFxRoomShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudStockDefinitions":
                global::SuperMetroid.AssetExtraction.Hud.GameplayHudStockDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Hud.HudImageTiles":
                global::SuperMetroid.AssetExtraction.Hud.HudImageTiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Installation.GameContentComponentFormat":
                global::SuperMetroid.AssetExtraction.Installation.GameContentComponentFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.MessageBoxColourDefinitions":
                global::SuperMetroid.AssetExtraction.Rooms.MessageBoxColourDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemaps":
                global::SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemaps.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomMetatileFormat":
                global::SuperMetroid.AssetExtraction.Rooms.RoomMetatileFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectVisualCatalogSet":
                global::SuperMetroid.AssetExtraction.Rooms.RoomObjectVisualCatalogSet.__StateRegister(__registry);
                return true;
            // This is the singular RoomStaticPalette, separate from the plural RoomStaticPalettes
            // registered by DeclaredIn30. Swapping the two labels would register the wrong type
            // for each name while still returning true.
            case "SuperMetroid.AssetExtraction.Rooms.RoomStaticPalette":
                global::SuperMetroid.AssetExtraction.Rooms.RoomStaticPalette.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.SamusChargeColours":
                global::SuperMetroid.AssetExtraction.Samus.Artwork.SamusChargeColours.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.SamusVisorColorFormat":
                global::SuperMetroid.AssetExtraction.Samus.Artwork.SamusVisorColorFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonArtworkFiles":
                global::SuperMetroid.AssetExtraction.Samus.SamusArmCannonArtworkFiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusBodyTableDecoding":
                global::SuperMetroid.AssetExtraction.Samus.SamusBodyTableDecoding.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusChargeColorFormat":
                global::SuperMetroid.AssetExtraction.Samus.SamusChargeColorFormat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.AssetExtraction.World.RoomStates.RoomStateLists":
                global::SuperMetroid.AssetExtraction.World.RoomStates.RoomStateLists.__StateRegister(__registry);
                return true;
            // JsonAssetDocument sits directly in SuperMetroid.AssetExtraction, so its label has no
            // sub-namespace. Following the ordering of these lists, it comes after every
            // namespaced entry, as SelectedPresentationHashAppearances does in DeclaredIn30.
            case "SuperMetroid.AssetExtraction.JsonAssetDocument":
                global::SuperMetroid.AssetExtraction.JsonAssetDocument.__StateRegister(__registry);
                return true;
            // CreditsInstruction is registered through the registry's Enum method, the same way
            // GameplayMessageRoutine is in DeclaredIn30, with no call to a __StateRegister.
            case "SuperMetroid.AssetExtraction.Frontend.Ending.CreditsInstruction":
                // The StateGraphName literal must stay identical to the case label above it, or
                // the name the registry receives will differ from the name that selected this
                // branch. The same shared empty Type array is passed, and a null __registry throws
                // here just as in the enum branch of DeclaredIn30.
                __registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.Ending.CreditsInstruction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.CreditsInstruction", global::System.Array.Empty<global::System.Type>()), false);
                return true;
        }

        // Reached only for names not listed above, including null. The registry is not touched, so
        // a false result leaves it exactly as it was before the call.
        return false;
    }

}

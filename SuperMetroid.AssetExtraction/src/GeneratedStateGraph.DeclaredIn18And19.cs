/*
 * Maps a type's fully qualified name to the call that registers that type with an
 * IStateGraphRegistry. DeclaredIn18 and DeclaredIn19 each hold a fixed set of names in a string
 * switch. On a match the method passes the registry either to that type's static __StateRegister
 * or to the registry's generic Enum method, then returns true. A name it does not list returns
 * false without touching the registry, so a caller can try the methods in turn until one reports
 * success. Neither method keeps state of its own; all effects of registration go through the
 * registry argument.
 */
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Ridley;
using SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Pause;
using SuperMetroid.AssetExtraction.Frontend.Title;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.AssetExtraction.World.Artwork;
using SuperMetroid.Core;
using System;

namespace SuperMetroid.AssetExtraction;
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Registers the one type whose full name equals name and reports whether it did. The set is 48
    /// types handled through their own static __StateRegister plus two handled through
    /// __registry.Enum. They span Ceres, audio synthesis, bosses, cartridge, enemies, frontend, FX,
    /// HUD, progression, rooms, Samus and world artwork. No name listed here also appears in
    /// DeclaredIn19, so for any given name at most one of the two methods returns true.
    /// </summary>
    private static bool DeclaredIn18(string name, IStateGraphRegistry __registry)
    {
        // A C# switch on a string compares labels ordinally and case-sensitively, with no
        // trimming. A null name matches no label and lands in default. For example,
        // "supermetroid.assetextraction.cartridge.snesbuslayout" differs from the label only in
        // case, yet still returns false and registers nothing.
        switch (name)
        {
            // Each case pairs a name string with the type it registers, and the compiler never
            // checks that the two spell the same name. A typo in the label leaves the type
            // reachable only by the misspelled name, so edit both together. Every case returns
            // straight after its single call, so one call registers at most one type.
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresDoorVisualHashes": global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresDoorVisualHashes.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorRunDefinition": global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorRunDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Areas.Ceres.CeresWarningGlyphDefinitions": global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresWarningGlyphDefinitions.__StateRegister(__registry); return true;
            // The label carries the whole namespace, Audio.Synthesis here, so a simple type name
            // reused in another namespace would still get its own distinct case.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundEffectMetadata": global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundEffectMetadata.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcSoundOwnership": global::SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcSoundOwnership.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord": global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcInstrumentRecord.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainHealthPalettePresentation": global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainHealthPalettePresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.Ridley.CeresBabyShadeColorsDocument": global::SuperMetroid.AssetExtraction.Bosses.Ridley.CeresBabyShadeColorsDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork.SporeSpawnColorCatalog": global::SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork.SporeSpawnColorCatalog.__StateRegister(__registry); return true;
            // Worked trace: name "SuperMetroid.AssetExtraction.Cartridge.SnesBusLayout" matches
            // this label. SnesBusLayout.__StateRegister receives the same registry object the
            // caller passed, and the method returns true. The same string given to DeclaredIn19
            // reaches its default and yields false.
            case "SuperMetroid.AssetExtraction.Cartridge.SnesBusLayout": global::SuperMetroid.AssetExtraction.Cartridge.SnesBusLayout.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerPresence": global::SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerPresence.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyTileSourceDefinition": global::SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyTileSourceDefinition.__StateRegister(__registry); return true;
            // Enemies and Enemies.Artwork cases sit side by side. Only the full dotted name
            // decides the match, so moving a type between these namespaces means updating both the
            // label and the global:: path.
            case "SuperMetroid.AssetExtraction.Enemies.AreaSourceArtwork": global::SuperMetroid.AssetExtraction.Enemies.AreaSourceArtwork.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyBg2TilemapWrite": global::SuperMetroid.AssetExtraction.Enemies.EnemyBg2TilemapWrite.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.EnemyLinearSpeedTable": global::SuperMetroid.AssetExtraction.Enemies.EnemyLinearSpeedTable.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.PopulationArtworkDocument": global::SuperMetroid.AssetExtraction.Enemies.PopulationArtworkDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.SetCharacters": global::SuperMetroid.AssetExtraction.Enemies.SetCharacters.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCompletionTextSpriteFormat": global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCompletionTextSpriteFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCompletionTextSpritePresentation": global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingCompletionTextSpritePresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverBabyPaint": global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverBabyPaint.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverLayoutFile": global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverLayoutFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSprites": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSprites.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEggEffectSpriteDefinitions": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEggEffectSpriteDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEyeTilemapFormat": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEyeTilemapFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainSpritePresentation": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainSpritePresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.AreaMapCatalogManifest": global::SuperMetroid.AssetExtraction.Frontend.Map.AreaMapCatalogManifest.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.ImportAreaMapPresentation": global::SuperMetroid.AssetExtraction.Frontend.Map.ImportAreaMapPresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.ImportMenuDocuments": global::SuperMetroid.AssetExtraction.Frontend.Map.ImportMenuDocuments.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapArrowFile": global::SuperMetroid.AssetExtraction.Frontend.Map.MapArrowFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseTileWords": global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseTileWords.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Title.TitleScreenAmbientPaletteOwners": global::SuperMetroid.AssetExtraction.Frontend.Title.TitleScreenAmbientPaletteOwners.__StateRegister(__registry); return true;
            // This label's namespace is Frontend itself, not a sub-namespace, even though it
            // follows Frontend.Title entries. Case order has no effect on matching because every
            // label is a distinct constant, and the compiler rejects duplicate labels outright.
            case "SuperMetroid.AssetExtraction.Frontend.ScreenPictureSheetComposer": global::SuperMetroid.AssetExtraction.Frontend.ScreenPictureSheetComposer.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.TourianStatueTileStripDefinitions": global::SuperMetroid.AssetExtraction.Fx.TourianStatueTileStripDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayHudEnergyTankDocument": global::SuperMetroid.AssetExtraction.Hud.GameplayHudEnergyTankDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessagePanelDocument": global::SuperMetroid.AssetExtraction.Hud.GameplayMessagePanelDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Hud.GameplayMessageTitleDocument": global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTitleDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Progression.BitTablePrefix": global::SuperMetroid.AssetExtraction.Progression.BitTablePrefix.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapArtworkFiles": global::SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapArtworkFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectDynamicCollectibleGraphic": global::SuperMetroid.AssetExtraction.Rooms.RoomObjectDynamicCollectibleGraphic.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.Artwork.HyperBeamFxColours": global::SuperMetroid.AssetExtraction.Samus.Artwork.HyperBeamFxColours.__StateRegister(__registry); return true;
            // Samus and Samus.Artwork types, like the rest, are called through global:: paths.
            // Each therefore resolves from the root namespace, whatever the using directives above
            // import.
            case "SuperMetroid.AssetExtraction.Samus.GrappleSpriteExtractor": global::SuperMetroid.AssetExtraction.Samus.GrappleSpriteExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.InstalledProjectileTrails": global::SuperMetroid.AssetExtraction.Samus.InstalledProjectileTrails.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.PowerBombGlowColorDocument": global::SuperMetroid.AssetExtraction.Samus.PowerBombGlowColorDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArmCannonArtworkFormat": global::SuperMetroid.AssetExtraction.Samus.SamusArmCannonArtworkFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusArtworkFile": global::SuperMetroid.AssetExtraction.Samus.SamusArtworkFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusShownFrameAnalysis": global::SuperMetroid.AssetExtraction.Samus.SamusShownFrameAnalysis.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameRun": global::SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameRun.__StateRegister(__registry); return true;
            // This call uses the bare type name rather than a global:: path. It resolves against
            // the enclosing SuperMetroid.AssetExtraction namespace, which C# searches before the
            // using directives. A same-named type in an imported namespace would therefore not be
            // picked here.
            case "SuperMetroid.AssetExtraction.SelectedPresentationHash": SelectedPresentationHash.__StateRegister(__registry); return true;
            // This type goes through the registry's generic Enum method instead of a static
            // __StateRegister. The StateGraphName is built from the same text as the case label,
            // so label, name argument and type argument must all change together. The false
            // argument is passed through unchanged to the registry.
            case "SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundDestination": __registry.Enum<global::SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundDestination>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundDestination"), false); return true;
            // Same pattern as the case above, for the second of the two types this method routes
            // through __registry.Enum.
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameFamily": __registry.Enum<global::SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameFamily>(new StateGraphName("SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameFamily"), false); return true;
            // An unlisted name, including null, returns false and leaves the registry untouched.
            // That is the signal a caller can use to move on to another method.
            default: return false;
        }
    }
    /// <summary>
    /// Same contract as DeclaredIn18 for a different, non-overlapping set: 36 types with their own
    /// static __StateRegister plus three routed through __registry.Enum. Some namespaces used here,
    /// such as Artwork, Video, Fx.PaletteFx, Frontend.FileSelect and
    /// Frontend.CeresCinematics.Artwork, have no using directive at the top. They still resolve
    /// because every call here is written with a global:: path.
    /// </summary>
    private static bool DeclaredIn19(string name, IStateGraphRegistry __registry)
    {
        // Matching follows the same ordinal, case-sensitive rules as DeclaredIn18. Any name that
        // needs a different spelling, spacing or letter case to match is reported as not declared
        // here.
        switch (name)
        {
            // Artwork sits directly under SuperMetroid.AssetExtraction, not beneath an area. Its
            // full name therefore differs from the area-specific Artwork namespaces such as
            // Enemies.Artwork or Samus.Artwork.
            case "SuperMetroid.AssetExtraction.Artwork.CharacterCellConversions": global::SuperMetroid.AssetExtraction.Artwork.CharacterCellConversions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.RgbaPng": global::SuperMetroid.AssetExtraction.Artwork.RgbaPng.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteFramePart": global::SuperMetroid.AssetExtraction.Artwork.SpriteFramePart.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Artwork.SpriteSheetDefinitions": global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetDefinitions.__StateRegister(__registry); return true;
            // Audio.Synthesis here and plain Audio in the next case are separate namespaces, each
            // matched by its own full label.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcSoundChannel": global::SuperMetroid.AssetExtraction.Audio.Synthesis.ManagedSpcSoundChannel.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Audio.InstalledClipAudioLibrary": global::SuperMetroid.AssetExtraction.Audio.InstalledClipAudioLibrary.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSprites": global::SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.MotherBrainSpecialSprites.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Bosses.DraygonColorExtractor": global::SuperMetroid.AssetExtraction.Bosses.DraygonColorExtractor.__StateRegister(__registry); return true;
            // Worked trace: "SuperMetroid.AssetExtraction.Cartridge.SnesDmaSourceMap" matches here
            // and returns true. The neighbouring cartridge name "...Cartridge.SnesBusLayout" is
            // absent from this switch and falls through to default, returning false.
            case "SuperMetroid.AssetExtraction.Cartridge.SnesDmaSourceMap": global::SuperMetroid.AssetExtraction.Cartridge.SnesDmaSourceMap.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Enemies.Artwork.WorkRobotPaletteDefinitions": global::SuperMetroid.AssetExtraction.Enemies.Artwork.WorkRobotPaletteDefinitions.__StateRegister(__registry); return true;
            // The CeresCinematics.Artwork namespace appears only in this case. Renaming it
            // requires updating the label string as well, because nothing ties the string to the
            // namespace.
            case "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightSpriteFormat": global::SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightSpriteFormat.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingPictureSheetComposer": global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPictureSheetComposer.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Ending.EndingRewardCharactersTransfer": global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingRewardCharactersTransfer.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectArtworkDocument": global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectArtworkDocument.__StateRegister(__registry); return true;
            // FileSelect types appear under both Frontend.FileSelect and
            // Frontend.FileSelect.Artwork. The matching namespace must be spelled exactly, or the
            // name falls through to default.
            case "SuperMetroid.AssetExtraction.Frontend.FileSelect.FileCopyArrowPartDefinitions": global::SuperMetroid.AssetExtraction.Frontend.FileSelect.FileCopyArrowPartDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNarrationDocument": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNarrationDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroScientistSpriteDefinitions": global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroScientistSpriteDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapArrowDocument": global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapArrowDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapCellCharacters": global::SuperMetroid.AssetExtraction.Frontend.Map.MapCellCharacters.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Map.MapStaticPalettesDocument": global::SuperMetroid.AssetExtraction.Frontend.Map.MapStaticPalettesDocument.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentBaseTiles": global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentBaseTiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseBackdropExtractor": global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseBackdropExtractor.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveTankExtractor": global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveTankExtractor.__StateRegister(__registry); return true;
            // Long labels like this one are easy to mistype. A mismatch between label and type
            // compiles cleanly and shows up only as a false return for the intended name.
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.OldTourianEscapeAccentPaletteFxColorDefinitions": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.OldTourianEscapeAccentPaletteFxColorDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxRecords": global::SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxRecords.__StateRegister(__registry); return true;
            // Each call receives the caller's registry object as is, with nothing wrapped or
            // copied in between, so whatever the registered type records lands in that same
            // registry.
            case "SuperMetroid.AssetExtraction.Hud.HudTileAtlas": global::SuperMetroid.AssetExtraction.Hud.HudTileAtlas.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.DoorFadeBackgroundShades": global::SuperMetroid.AssetExtraction.Rooms.DoorFadeBackgroundShades.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomFxBlendSheetShades": global::SuperMetroid.AssetExtraction.Rooms.RoomFxBlendSheetShades.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectPhantoonDoorVisualFiles": global::SuperMetroid.AssetExtraction.Rooms.RoomObjectPhantoonDoorVisualFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Rooms.StationFrameDefinitions": global::SuperMetroid.AssetExtraction.Rooms.StationFrameDefinitions.__StateRegister(__registry); return true;
            // The Rooms block, like the others, is grouped by namespace for reading. Reordering
            // cases within the switch does not change which name registers which type.
            case "SuperMetroid.AssetExtraction.Rooms.StraddledTerrainFiles": global::SuperMetroid.AssetExtraction.Rooms.StraddledTerrainFiles.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.BeamTileAtlasDefinitions": global::SuperMetroid.AssetExtraction.Samus.BeamTileAtlasDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusChargeColorFile": global::SuperMetroid.AssetExtraction.Samus.SamusChargeColorFile.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.Samus.SamusOverreadFiles": global::SuperMetroid.AssetExtraction.Samus.SamusOverreadFiles.__StateRegister(__registry); return true;
            // Video appears in no other case and in no using directive above, so only the global::
            // path here ties this name to its type.
            case "SuperMetroid.AssetExtraction.Video.BgArtworkShown": global::SuperMetroid.AssetExtraction.Video.BgArtworkShown.__StateRegister(__registry); return true;
            case "SuperMetroid.AssetExtraction.World.Artwork.EnemySpritemapCompiler": global::SuperMetroid.AssetExtraction.World.Artwork.EnemySpritemapCompiler.__StateRegister(__registry); return true;
            // These last three cases register through __registry.Enum with a StateGraphName built
            // from the label text and a false argument, mirroring the two such cases in
            // DeclaredIn18. Keep the label and the StateGraphName string identical.
            case "SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectOpcode": __registry.Enum<global::SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectOpcode>(new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectOpcode"), false); return true;
            case "SuperMetroid.AssetExtraction.Frontend.FileSelectTextControl": __registry.Enum<global::SuperMetroid.AssetExtraction.Frontend.FileSelectTextControl>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.FileSelectTextControl"), false); return true;
            case "SuperMetroid.AssetExtraction.Rooms.RoomObjectRunDirection": __registry.Enum<global::SuperMetroid.AssetExtraction.Rooms.RoomObjectRunDirection>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomObjectRunDirection"), false); return true;
            // An unmatched name returns false without calling the registry, same as the default in
            // DeclaredIn18.
            default: return false;
        }
    }
}

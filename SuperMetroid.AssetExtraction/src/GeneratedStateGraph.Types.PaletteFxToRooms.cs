/*
 * Hands one registry to the static __StateRegister method of 200 types, one call per type, in a
 * single fixed sequence. The types span the Fx.PaletteFx, Fx, Hud, Installation, Map.Artwork,
 * Progression, Rooms.Artwork and Rooms namespaces under SuperMetroid.AssetExtraction. The calls
 * are grouped by namespace, with a child namespace listed ahead of its parent's own types and
 * names in alphabetical order inside each group. No state is kept here: the registry argument is
 * the only thing passed along, and each call runs only after the previous one returns.
 */
using System.Linq.Expressions;
using SuperMetroid.Core;
namespace SuperMetroid.AssetExtraction
{
    public static partial class GeneratedStateGraph
    {

        /// <summary>
        /// Types6 is private and static, so only code inside GeneratedStateGraph can call it. It
        /// passes the same registry instance, unchanged, to every call below and does not check it
        /// for null, so the called methods decide what a null registry does. The method returns
        /// nothing and catches nothing, so a caller learns of a failure only through an exception
        /// escaping one of the 200 calls. That exception also ends the sequence at that point.
        /// </summary>
        private static void Types6(IStateGraphRegistry __registry)
        {
            // The global:: prefix makes each name resolve from the root namespace. Without it, a
            // type or namespace called SuperMetroid, Fx or Hud declared inside
            // SuperMetroid.AssetExtraction or nested in GeneratedStateGraph could capture the
            // lookup and send the call to a different type, or break the build. The first 46
            // calls, up to the one for ZebesExplosionWhiteoutPaletteFxColorDefinitions, cover the
            // Fx.PaletteFx namespace.
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.CinematicGlowPaletteFxColorDefinitions.__StateRegister(__registry);
            // ColourEffectRecordOrder comes before ColourEffectRecordRun because, once the shared
            // prefix is passed, 'O' sorts before 'R'. A new type named ColourEffectRecordPhase
            // would therefore sit between these two lines.
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ColourEffectRecordOrder.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ColourEffectRecordRun.__StateRegister(__registry);
            // Each line calls a static member, so C# runs a listed type's static constructor, if
            // it has one that has not yet run, before that call starts. Moving a line can
            // therefore change when that type is initialized relative to the others in this list.
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.CrateriaEscapeLightningPaletteFxColorDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.CrateriaEscapeLightningPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.CrateriaLightningPaletteFxColorDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.CrateriaLightningPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ExplodingZebesFadePaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.MaridiaEnvironmentalPaletteFxColorDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.MaridiaEnvironmentalPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.NintendoLogoFadePaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.NorfairEnvironmentalPaletteFxColorDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.NorfairEnvironmentalPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.OldTourianEscapeAccentPaletteFxColorDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.OldTourianEscapeAccentPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.OldTourianEscapeRedFlashPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxColorFrames.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxColorKey.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxHeatProgramDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxHeatPulseColorDefinitions.__StateRegister(__registry);
            // PaletteFxRecord precedes PaletteFxRecords: when one name is a prefix of another, the
            // shorter one comes first. AppearanceOption and AppearanceOptions in the Rooms group
            // follow the same pattern.
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxRecord.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxRecords.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.PlanetZebesTextPaletteFxColorDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.PlanetZebesTextPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.PostCreditsIconGlarePaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.RedBrinstarGlowPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.SamusLoadingSuitPaletteFxColorDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.SamusLoadingSuitPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.TitleLogoFadePaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.TorizoBellyPaletteFxColorDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.TorizoBellyPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianEscapeRedFlashPaletteFxColorDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianEscapeRedFlashPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianEscapeSharedRedFlashPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianGlowPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.TourianStatueGreyPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.UpperCrateriaEscapeRedFlashPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.WreckedShipGreenLightPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionAmbientPaletteFxColorDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionAmbientPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionFinalePaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionForegroundPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionGunshipPaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionLayerFadePaletteFxColorDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionLayerFadePaletteFxColorDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFx.ZebesExplosionWhiteoutPaletteFxColorDefinitions.__StateRegister(__registry);
            // The 48 calls for the Fx namespace's own types start here and run through
            // TourianStatueTileWindow. They come after the Fx.PaletteFx group, the same
            // child-before-parent order used for Rooms.Artwork and Rooms. If this call threw, the
            // 46 calls above would already have returned and the 153 below would never run.
            global::SuperMetroid.AssetExtraction.Fx.AnimatedTileImage.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.AnimatedTileVramDestinationDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.AnimatedTileVramDestinations.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.CodeSpawnedColourEffects.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.LiquidTransferRows.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFxColorExtraction.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFxRecordDefinitions.__StateRegister(__registry);
            // A new Fx type named PaletteFxRecordRange would go between PaletteFxRecordPart and
            // PaletteFxRecordShades. After the shared PaletteFxRecord prefix, 'R' falls between
            // 'P' and 'S'.
            global::SuperMetroid.AssetExtraction.Fx.PaletteFxRecordPart.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFxRecordShades.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFxRecordSourceDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFxRecordSources.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFxRoomShades.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFxSamusShades.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFxScreenShades.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.PaletteFxSpriteShades.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomEffectTintKeys.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomEffectTransferCuts.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxAtlasSegment.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxAtmosphereTilemapDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlas.__StateRegister(__registry);
            // The RoomFxBlockAnimationAtlas names show three rules at once. The bare Atlas comes
            // first because it is a prefix of the rest, File precedes Format because 'i' sorts
            // before 'o', and Loops follows AtlasPng because 'L' sorts after 'A'.
            global::SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlasExtractor.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlasFile.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlasFormat.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlasPng.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationLoops.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationPictureCountDefinitions.__StateRegister(__registry);
            // RoomFxBlockAnimationPictures sits before RoomFxBlockAnimationPictureSizeDefinitions,
            // so letter case does not decide position. Under a plain character-code compare, 'S'
            // (83) is lower than 's' (115), which would put PictureSizeDefinitions first. Compared
            // without case, "pictures" is a prefix of "picturesizedefinitions" and sorts first.
            // The line above shows the same: PictureCountDefinitions leads because 'c' sorts
            // before 's'.
            global::SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationPictures.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationPictureSizeDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationSources.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxLayer3Pages.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxLayer3TilemapDocument.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxLayer3TilemapExtractor.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxLayer3TilemapFormat.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxLayer3TilemapSources.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxLiquidTilemapDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxPaletteBlendDocument.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxPaletteBlendDocumentRules.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxPaletteBlendExtractor.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxPaletteBlendFile.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomFxSporeTilemapDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomPaletteFxPresentationDocument.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomPaletteFxPresentationExtractor.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomPaletteFxPresentationFile.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomPaletteFxProgram.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomPaletteFxPrograms.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.RoomPaletteFxRun.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.TourianStatueTileStripDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Fx.TourianStatueTileWindow.__StateRegister(__registry);
            // The Hud group has 47 calls and ends with HudTileAtlasPng. Every GameplayHud name
            // comes before every GameplayMessage name because, after the shared "Gameplay", 'H'
            // sorts before 'M'. A new Hud type named GameplayHudReserveDocument would go after
            // GameplayHudPresentationFile and before GameplayHudStockCells.
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudArtwork.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudAutoReserveDocument.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudCell.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudDigitDocument.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudDocumentDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudEnergyTankDocument.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudIcon.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudIconDocument.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutFile.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudPresentationDocument.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudPresentationExtractor.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudPresentationFile.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudStockCells.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayHudStockDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageArtwork.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageButtonGlyphs.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageGlyphs.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageNotice.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageNoticeDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageNoticeDocument.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageNoticeExtractor.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageNoticePresentation.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageNotices.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessagePanel.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessagePanelDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessagePanelDocument.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessagePanelExtractor.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessagePanelPresentation.__StateRegister(__registry);
            // The JSON converter is registered with the same call form as the documents,
            // definitions and extractors around it. The list separates types only by namespace and
            // name, never by kind, and JsonConverter precedes Keys because 'J' sorts before 'K'.
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignmentJsonConverter.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignmentKeys.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegion.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegionDefinition.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTilemapDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTitle.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTitleDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTitleDocument.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTitleExtractor.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.GameplayMessageTitlePresentation.__StateRegister(__registry);
            // HudImageSheet through HudTileAtlasPng close the Hud group. They sort after every
            // Gameplay name because 'H' follows 'G'.
            global::SuperMetroid.AssetExtraction.Hud.HudImageSheet.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.HudImageTiles.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.HudSheetLayout.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.HudSheetPlacement.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.HudTileAtlas.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.HudTileAtlasFormat.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Hud.HudTileAtlasPng.__StateRegister(__registry);
            // The Installation group has 18 calls and ends with SpriteSheetFiles. GameInstallation
            // and GameInstallationLayout sit between GameContentIdentitySnapshot and
            // GameplayPresentationIdentity: with case set aside, after "Game" the letters 'c', 'i'
            // and 'p' run in that order.
            global::SuperMetroid.AssetExtraction.Installation.BossBodyDissolveMapFile.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.BossBodySheetFiles.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.EnemySheetFiles.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.GameAssetInstaller.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.GameContentComponentFormat.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.GameContentIdentity.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.GameContentIdentitySnapshot.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.GameInstallation.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.GameInstallationLayout.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.GameplayPresentationIdentity.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.ImportDataDirectory.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.InstalledArtworkIdentity.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.InstalledPictureFiles.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.InstalledSheetFamilies.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.InstalledSheetFamily.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.PictureStoreFiles.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.RoomBlockSheetFiles.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Installation.SpriteSheetFiles.__StateRegister(__registry);
            // MapPresentationFormat is the only call for the Map namespace tree in this list. It
            // sits between the Installation and Progression groups, in line with the top-level
            // namespaces running Fx, Hud, Installation, Map, Progression and Rooms alphabetically.
            global::SuperMetroid.AssetExtraction.Map.Artwork.MapPresentationFormat.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Progression.AreaMapPages.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Progression.AreaNumberCodec.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Progression.BitTablePrefix.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Progression.LoadStationNumberCodec.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Progression.ProgressionTableCodec.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Progression.RoomPlacementNumbers.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Progression.SaveStartupRouteCodec.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Progression.StoryEventNumbers.__StateRegister(__registry);
            // The 3 Rooms.Artwork calls are placed ahead of the 29 Rooms calls below, the same
            // child-before-parent arrangement as Fx.PaletteFx before Fx. A new Rooms.Artwork type
            // belongs among these three to keep that arrangement, not in alphabetical position
            // among the Rooms types.
            global::SuperMetroid.AssetExtraction.Rooms.Artwork.AppearanceInputSpellings.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.Artwork.RoomCharacterAtlas.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.Artwork.RoomCharacterAtlasFormat.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.AnimatedCharacterPlacement.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.AppearanceAssignment.__StateRegister(__registry);
            // AppearanceOption precedes AppearanceOptions because the shorter name is a prefix of
            // the longer. Both follow AppearanceAssignment because 'O' sorts after 'A'.
            global::SuperMetroid.AssetExtraction.Rooms.AppearanceOption.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.AppearanceOptions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.BlockArrangementKeys.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.BlockBreakupStageKeys.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.BombTorizoHandDrawKeys.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.CharacterSpan.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.ChozoStatueDrawKeys.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.CollectiblePairBlockNumbers.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.ComposedRoomBackground.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.ComposedWrittenPictureSheet.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.CrocomireArenaDrawKeys.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.DoorCapLookNames.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.DoorCapOrientations.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.DoorFadeBackgroundShades.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.DraygonCannonDrawKeys.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.DynamicCollectibleGraphics.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.ElevatorPlatformDrawKeys.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.EyeDoorLookNames.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.InventoriedRoomState.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundArtwork.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundClear.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundInstruction.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundOperands.__StateRegister(__registry);
            // LibraryBackgroundProgram, ProgramDefinitions and Programs show the prefix rule and
            // the letter rule together. The bare Program comes first, then ProgramDefinitions,
            // because 'd' sorts before 's'.
            global::SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundProgram.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundProgramDefinitions.__StateRegister(__registry);
            global::SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundPrograms.__StateRegister(__registry);
            // This is the last of the 200 calls. When it returns, Types6 returns, and every listed
            // type has had its __StateRegister called once, in the order written.
            global::SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundReplay.__StateRegister(__registry);
        }
    }
}

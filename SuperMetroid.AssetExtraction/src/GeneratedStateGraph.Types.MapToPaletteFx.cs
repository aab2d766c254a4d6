/*
 * Passes one IStateGraphRegistry to the static __StateRegister member of each type listed, for
 * types in the Frontend and Fx namespaces. The only method, Types5, runs these calls in sequence
 * and gives every call the same registry reference. Nothing is stored here, so any effect of a
 * call lives in the registry or in the type that was called. The calls are grouped by namespace.
 * Because they are plain statements with no try block, an exception from any call skips the rest
 * and reaches the caller of Types5.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Private, so only code inside GeneratedStateGraph can call it. It returns nothing, reads no
    /// field and only forwards its argument. The registry is passed on unchanged without a null
    /// check, so a null argument is not rejected at this level. What happens next depends on each
    /// __StateRegister member. The method makes 200 calls: 57 Map, 5 Menus, 15 Options.Artwork, 38
    /// Pause.Artwork, 23 Pause, 13 Title.Artwork, 13 Title, 27 in Frontend itself, 4 Fx.Artwork and
    /// 5 Fx.PaletteFx, which sums to 200.
    /// </summary>
    private static void Types5(IStateGraphRegistry __registry)
    {
        // The Frontend.Map group has 57 calls, from AreaMapExplorationRules to WorldMapLabelFile.
        // Each type name starts with global:: and its full namespace, so lookup begins at the
        // global namespace. A nested namespace or type that happens to be called SuperMetroid
        // inside SuperMetroid.AssetExtraction cannot redirect the call.
        global::SuperMetroid.AssetExtraction.Frontend.Map.AreaMapExplorationRules.__StateRegister(__registry);
        // Calls run strictly from top to bottom. If this call throws, the call above it has
        // already run and every call below it is skipped. Whatever the earlier calls did is not
        // undone here.
        global::SuperMetroid.AssetExtraction.Frontend.Map.AreaMapImporter.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.AreaMapPresentationFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.AreaMapStockRules.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.FileSelectEntryColourDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.ImportAreaMapPresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.ImportedAreaMap.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.ImportMenuDocuments.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.ImportPresentationCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.ImportPresentationColours.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.ImportPresentationDocuments.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.InstalledAreaMapPresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapArrowExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapArrowFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapCellCharacter.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapCellCharacterDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapCellCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapCellSource.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapCharacterArtwork.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapHighlightTimingDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapHighlightTimingFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapLandmarkExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapLandmarkFile.__StateRegister(__registry);
        // Four MapPaletteCycle types are registered one after another here: the document, the
        // extractor, the file and the frame. Each gets its own call with the same registry.
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapPaletteCycleDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapPaletteCycleExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapPaletteCycleFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapPaletteCycleFrame.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapPictureSheets.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapPresentationCell.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapPresentationDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapPresentationExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapPresentationFiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapSaveMarkerExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapSaveMarkerFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapScreenDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapScreenExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapScreenPresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapSpriteArtwork.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapSpriteDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapSpriteExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapSpriteFrameName.__StateRegister(__registry);
        // The MapStaticPalettes types follow the same pattern as the palette-cycle types above.
        // There is one call per type, including the document, the extractor and the file, and
        // every call receives the shared registry argument.
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapStaticPalettes.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapStaticPalettesDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapStaticPalettesExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapStaticPalettesFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapStationLayoutExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapStationLayoutFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapTileAtlasFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapTileCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapTileWord.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.MapTileWords.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.PauseTileAtlasFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.SceneColourDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.SceneColourFiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.SceneColours.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.WorldMapCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.WorldMapLabelFile.__StateRegister(__registry);
        // The Frontend.Menus group has five calls, from MenuMissileSpriteDefinitions to
        // MenuTileSetDefinitions. No data passes between calls here apart from the shared
        // registry, so if one type relies on another, that link is held in the registry or in the
        // called members.
        global::SuperMetroid.AssetExtraction.Frontend.Menus.MenuMissileSpriteDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Menus.MenuMissileSpritemaps.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Menus.MenuRenderDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Menus.MenuSpriteCompiler.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Menus.MenuTileSetDefinitions.__StateRegister(__registry);
        // The Frontend.Options.Artwork group has 15 calls, ending with TextLanguageJsonConverter.
        // Each type in this group gets the registry once and in list order. A type missing from
        // the list is simply never handed this registry by Types5.
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsCursorRow.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsLabelCell.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsLanguagePaletteRegion.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsLanguageRegionDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsLayoutDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsLayoutFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPageCells.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPageDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPlacementDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPresentationDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsPresentationFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsSourcePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsToggleLayout.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.GameOptionsToggleVisualDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Options.Artwork.TextLanguageJsonConverter.__StateRegister(__registry);
        // The Frontend.Pause.Artwork group has 38 calls, from PauseAtlasJsonConverter to
        // ReserveArrowColors. It is the largest group after Frontend.Map. These calls run before
        // the Frontend.Pause group below.
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseAtlasJsonConverter.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseAtlasKeys.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseBackdropCell.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseBackdropDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseBackdropDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseBackdropPresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentBaseDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentBaseDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentBasePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentBaseTiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabel.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabelArtworkDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabelDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabelKeys.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseEquipmentLabelPresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveArrowColours.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveLabelKeys.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankLayoutDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankLayoutFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveTankSourcePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveUiDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveUiPresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveUiSelection.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseReserveUiTiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseScreenArtwork.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorLayoutDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorLayoutFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorPhase.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorSourcePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseTileGrid.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseWireframeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseWireframeDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseWireframePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.ReserveArrowColors.__StateRegister(__registry);
        // The Frontend.Pause group has 23 calls, from PauseBackdropExtractor to
        // ShownEquipmentPageLabels. In this method, its calls run after every
        // Frontend.Pause.Artwork call.
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseBackdropExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseButtonLabelSpan.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseEquipmentBaseExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseEquipmentLabelExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseEquipmentPageLayout.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseFrameDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseGridPoint.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseMenuButtonLabels.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PausePictureSheet.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveArrowFrame.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveArrowVisual.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveDigitVisual.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveLabelVisual.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveTankExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveUiDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveUiExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseReserveUiFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseSelectorExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseSheetFrameOrder.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseTileSetDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseTileWords.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.PauseWireframeExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Pause.ShownEquipmentPageLabels.__StateRegister(__registry);
        // The Frontend.Title.Artwork group has 13 calls, from TitleCardFrame to TitleSpriteFrame.
        // TitleScreenAmbientPaletteFxColorDefinition and its plural form are separate types with
        // separate calls.
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleCardFrame.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleFloorMapDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleGradientDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleGradientStop.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleGradientVariant.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleGraphicsFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitlePaletteFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitlePalettePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleScreenAmbientPaletteFxColorDefinition.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleScreenAmbientPaletteFxColorDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleSheetInks.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleSpriteColourings.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleSpriteFrame.__StateRegister(__registry);
        // The Frontend.Title group has 13 calls, from TitleFloorTileDefinitions to
        // TitleSpritemaps. They run after the Title.Artwork group.
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitleFloorTileDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitleGradientDecoder.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitleGradientExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitleGradientFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitleGraphicsCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitleGraphicsExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitleScreenAmbientPaletteOwners.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitleSkipCopyrightColours.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitleSpriteExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Title.TitleSpritemaps.__StateRegister(__registry);
        // The group for types directly in the Frontend namespace has 27 calls, from
        // FileSelectNativeLayout to TitleSheetComposer. They come after all of the nested Frontend
        // namespaces above.
        global::SuperMetroid.AssetExtraction.Frontend.FileSelectNativeLayout.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelectPresentationExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelectSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelectTextControls.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelectTilemapFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FrontendFloor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FrontendFloorSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOptionsPresentationExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOptionsSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOverBabyAnimationDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOverPresentationExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOverSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOverTextSourceDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOverTextSources.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.MapSpriteSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.MenuAnimationTimings.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.MenuPictureSheet.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.MenuSpriteExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.PauseSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.PauseSheetDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.ScreenCharacterRun.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.ScreenCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.ScreenPaletteColours.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.ScreenPictureSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.ScreenPictureSubject.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.ScreenTileSources.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.TitleSheetComposer.__StateRegister(__registry);
        // The Fx.Artwork group has four calls, from RoomFxBlendInks to
        // RoomPaletteFxPresentationFormat. It is the first group outside Frontend.
        global::SuperMetroid.AssetExtraction.Fx.Artwork.RoomFxBlendInks.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Fx.Artwork.RoomFxPaletteBlendDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Fx.Artwork.RoomPaletteFxPresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Fx.Artwork.RoomPaletteFxPresentationFormat.__StateRegister(__registry);
        // The Fx.PaletteFx group has five calls and is the last group.
        // BrinstarBlueSporePaletteFxColorDefinition and its plural form are registered separately,
        // one after the other.
        global::SuperMetroid.AssetExtraction.Fx.PaletteFx.BeaconPaletteFxColorDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Fx.PaletteFx.BrinstarBlueSporePaletteFxColorDefinition.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Fx.PaletteFx.BrinstarBlueSporePaletteFxColorDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Fx.PaletteFx.CeresCinematicLightPaletteFxColorDefinitions.__StateRegister(__registry);
        // This is the final call. When it returns, Types5 ends and control goes back to its
        // caller, with the registry in whatever state the called members left it.
        global::SuperMetroid.AssetExtraction.Fx.PaletteFx.CinematicGlowPaletteFxColorDefinition.__StateRegister(__registry);
    }
}

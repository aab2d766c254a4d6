/*
 * Registers 200 front-end types with one state graph registry by calling each type's static
 * __StateRegister method in turn, passing the same registry object each time. The types cover the
 * ending, file select, game over, intro and map screens. The single method Types4 holds no state
 * and returns nothing. Its only effect is whatever those calls do to the registry, and they run
 * strictly in the order listed. Being private inside the static partial class GeneratedStateGraph,
 * it can be reached only from code in that class.
 */
namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// The list is fixed. No loop, reflection or lookup picks the types, so a type with a
    /// __StateRegister method is reached from here only if it has its own line below. The registry
    /// argument is forwarded unchanged to every call and is never checked for null here. The calls
    /// run one after another. If any call throws, the rest of this method is skipped, and nothing
    /// here undoes what earlier calls already did to the registry.
    /// </summary>
    private static void Types4(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // The global:: prefix makes each name resolve from the root namespace. Without it, the
        // leading SuperMetroid in these paths would first be looked up from inside
        // SuperMetroid.AssetExtraction. There, a nested namespace or type called SuperMetroid
        // could capture the name and change which method gets called. This call opens the 20
        // Ending.Artwork registrations that run through ImportEndingObjectArtwork.
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteReading.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteResources.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteSet.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingResultPanel.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardIconArtwork.__StateRegister(__registry);
        // EndingRewardIconArtwork comes just before EndingRewardIconArtworkFormat. Within a
        // namespace the entries run in alphabetical order, and a name that is a prefix of a longer
        // one sorts first. A new type can be placed by the same comparison.
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardIconArtworkFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardSpriteDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardSpriteDocument.__StateRegister(__registry);
        // The Definitions, Document, Format and Presentation types that share the
        // EndingRewardSprite stem are separate types, each with its own call. Registering one here
        // does not reach the others, so adding a member to such a family needs a new line too.
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardSpriteFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingRewardSpritePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextGlyphs.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextLayoutDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextPresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextRegionDefinition.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypedStepDefinition.__StateRegister(__registry);
        // EndingTypedStepDefinition precedes EndingTypewriterDocument because the two names first
        // differ at the letter after "Type", and d sorts before w.
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypewriterDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.ImportEndingObjectArtwork.__StateRegister(__registry);
        // The 46 registrations of the parent Ending namespace start here. Each screen in this list
        // puts its Artwork sub-namespace block first and its own namespace block second, and that
        // holds for all five screens below.
        global::SuperMetroid.AssetExtraction.Frontend.Ending.CreditsPresentationExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingArtworkExtentDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingArtworkSources.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingBackdropDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingBackdropFiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingExplosionMapTransfer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingFlashColour.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingFloorCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingFloorSceneCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingFloorSources.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingFontAtlasExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingFontCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingLogoCrossfadeImage.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingMode7ArtworkFiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingObjectArtworkFiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPaletteImport.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPaletteSources.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPercentageGlyphDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPictureSheetComposer.__StateRegister(__registry);
        // EndingPostShotPartTransfer sorts ahead of the EndingPostShotUpload names because P comes
        // before U. Among the three upload types, the singular Definition precedes the plural
        // Definitions by the prefix rule, and both come before Uploads.
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotPartTransfer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotUploadDefinition.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotUploadDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPostShotUploads.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingPresentationIdentity.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingRewardCharactersTransfer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingRewardIconCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingSceneActors.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingScreenImage.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingScreenInks.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingScreenShades.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingSheetDraws.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingSheetObjectSelectionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingSheetTransfer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingShootingStarParts.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingSpaceBackdropColours.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingSpriteSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTextExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTextLayerDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransfer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferArtwork.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferExtentDefinitions.__StateRegister(__registry);
        // EndingVram is a prefix of the three names after it, so it comes first. The four are
        // distinct types and each needs its own registration.
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingVram.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingVramDestinationDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingVramDestinations.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingVramLayout.__StateRegister(__registry);
        // SelectedArtworkFile ends the Ending block of 66 calls (20 Artwork plus 46 parent)
        // because S sorts after every Ending name. The FileSelect screen follows.
        global::SuperMetroid.AssetExtraction.Frontend.Ending.SelectedArtworkFile.__StateRegister(__registry);
        // FileSelect.Artwork has 11 registrations here, from FileSelectArtworkDocument through
        // FileSelectSourcePresentation.
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectArtworkDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectCompiledPatch.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectCompiledPatchCell.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectExtraction.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectFieldTileDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectFieldTiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectLayoutDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectPatchCellDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectPatchDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectPresentationFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork.FileSelectSourcePresentation.__StateRegister(__registry);
        // The parent FileSelect namespace adds only three registrations, which makes it the
        // shortest parent-namespace block among the five screens.
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.FileCopyArrowPartDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.FileSelectCursorPositions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.FileSelect.FileSelectHelmetSpritemaps.__StateRegister(__registry);
        // GameOver.Artwork has 10 registrations, followed by 2 in the parent GameOver namespace.
        // For example, a new GameOver type named GameOverTextLayout would compare with
        // GameOverTexts at the letter after "GameOverText". Since l sorts before s, it would go
        // between GameOverSourcePresentation and GameOverTexts.
        global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverBabyPaint.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverBabyPaletteName.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverBabyPaletteNames.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverLayoutDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverLayoutFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverPageDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverPlacementDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverPresentationDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverPresentationFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork.GameOverSourcePresentation.__StateRegister(__registry);
        // GameOverTexts is listed ahead of GameOverTextStream, so letter case is ignored when
        // comparing. Compared case-insensitively, "gameovertexts" is a prefix of
        // "gameovertextstream" and sorts first. A strict ordinal comparison would put the
        // uppercase S of TextStream before the lowercase s of Texts.
        global::SuperMetroid.AssetExtraction.Frontend.GameOver.GameOverTexts.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.GameOver.GameOverTextStream.__StateRegister(__registry);
        // Intro.Artwork is the largest block in this method, with 55 registrations running from
        // CinematicShownFrames through IntroScientistSpritePresentation.
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.CinematicShownFrames.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.CinematicSpritePoses.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.ImportIntroCinematicArtwork.__StateRegister(__registry);
        // The caret sprite family has five members: Definitions, Document, Format and Presentation
        // like the other sprite families here, plus IntroCaretSpriteVersion. Version sorts last
        // among them because V follows P.
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCaretSpriteDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCaretSpriteDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCaretSpriteFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCaretSpritePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCaretSpriteVersion.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicArtworkFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicLayouts.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicPalette.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSceneParts.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSourceArtwork.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSpriteCompiler.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSprites.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroDiscoveryActorSpriteDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroDiscoveryActorSpriteDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroDiscoveryActorSpriteFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroDiscoveryActorSpritePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEggEffectSpriteDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEggEffectSpriteDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEggEffectSpriteFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEggEffectSpritePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEyeTilemapDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEyeTilemapFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEyeTilemapFrame.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroEyeTilemapPresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroFinalLineTilemap.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroFinalLineTilemapDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroFinalLineTilemapFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroFontAtlasFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainExplosionSpriteDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainExplosionSpriteDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainExplosionSpriteFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainExplosionSpritePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainSpriteDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainSpriteDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainSpriteFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroMotherBrainSpritePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNarrationDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNarrationGlyphs.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNarrationPage.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNextPageArrowSpriteDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNextPageArrowSpriteDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNextPageArrowSpriteFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroNextPageArrowSpritePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroRinkaSpriteDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroRinkaSpriteDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroRinkaSpriteFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroRinkaSpritePresentation.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroScientistSpriteDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroScientistSpriteDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroScientistSpriteFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroScientistSpritePresentation.__StateRegister(__registry);
        // The parent Intro namespace adds 27 registrations, from CeresDestructionObjectPage
        // through IntroTileSetDefinitions. That brings the intro screen to 82 calls in total.
        global::SuperMetroid.AssetExtraction.Frontend.Intro.CeresDestructionObjectPage.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.CinematicSpriteFrameDefinition.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroArtworkExtentDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroBackdropDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroBackdropFiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroBackdrops.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroCinematicArtworkFiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroCinematicPaletteDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroCinematicPaletteFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroCinematicSpriteFrameExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroFamilyColourings.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroFontAtlasExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroFontCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationGlyphTileDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationGlyphTiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationPictureSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationScriptDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationScriptPage.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationScriptSources.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroObjectPage.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroScenePictureSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroSheetInks.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroSheetShades.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroSpriteSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Intro.IntroTileSetDefinitions.__StateRegister(__registry);
        // Map.Artwork has 22 registrations, from MapArrowDocument through WorldMapLabelFormat.
        // Names beginning with Map run first, and the WorldMap names follow because W sorts last.
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapArrowDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapArrowEntry.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapArrowFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapLandmarkDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapLandmarkFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapPaletteCycle.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapPaletteCycleFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSaveMarkerDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSaveMarkerFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenPage.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenPageId.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreens.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSpriteColouringSets.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSpriteCompositions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSpriteFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapStaticPalettesFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapStationLayoutDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapStationLayoutFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.WorldMapArtworkFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.WorldMapLabelDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.Artwork.WorldMapLabelFormat.__StateRegister(__registry);
        // These four parent Map registrations follow the Artwork block, even though "areamap"
        // would sort before "artwork" letter by letter. The block rule wins over the alphabetical
        // rule here: a sub-namespace's types are placed before the parent's own.
        global::SuperMetroid.AssetExtraction.Frontend.Map.AreaMapCatalogFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.AreaMapCatalogManifest.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Frontend.Map.AreaMapDecodeRules.__StateRegister(__registry);
        // This is the last of the 200 calls. Once it returns, Types4 returns with every listed
        // type having had its __StateRegister called once, in the order shown.
        global::SuperMetroid.AssetExtraction.Frontend.Map.AreaMapDocumentCell.__StateRegister(__registry);
    }
}

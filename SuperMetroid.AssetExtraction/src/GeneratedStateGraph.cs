/*
 * Registers types with a state-graph registry by passing one registry object down a chain of
 * static calls. Register is the entry point: it runs the type registrations and then the enum
 * registrations against the same registry. Types splits the type registrations into ten numbered
 * batches that run in order. Each batch hands the registry to one static __StateRegister method
 * per listed type. No state is kept here; the registry passed to Register is the only object every
 * step shares, and whatever the __StateRegister calls accumulate lives in it.
 */
namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Public entry point for filling a registry. The argument is not checked for null; it is
    /// passed straight down, so a null registry reaches the first __StateRegister call unchanged
    /// and the outcome depends on that method. Calling Register twice on the same registry repeats
    /// every call, so how duplicates are handled is up to the registry implementation.
    /// </summary>
    public static void Register(global::SuperMetroid.Core.IStateGraphRegistry registry)
    {
        // Types runs first, so every type registration is made before any enum registration
        // begins; swapping these two lines would change what the registry already holds when the
        // enum step starts.
        Types(registry);
        // Enums receives the same registry instance, and only after all ten type batches have
        // returned.
        Enums(registry);
    }

    /// <summary>
    /// Only sequences the batches; its parameter is the same registry object that Register
    /// received, under a double-underscore name.
    /// </summary>
    private static void Types(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // The batches run synchronously, one after another, with no try/catch anywhere in the
        // chain. An exception thrown inside any __StateRegister therefore stops everything after
        // it: the rest of that batch, the later batches and the enum step in Register are all
        // skipped, while registrations already made stay in the registry.
        Types0(__registry);
        // Each batch gets the identical registry reference and nothing else, so splitting the
        // calls across ten methods affects only how they are grouped. The registry receives
        // exactly the same sequence of calls as one long method would make, as long as the batch
        // order is kept.
        Types1(__registry);
        Types2(__registry);
        Types3(__registry);
        Types4(__registry);
        Types5(__registry);
        Types6(__registry);
        Types7(__registry);
        Types8(__registry);
        // Types9 is the last batch; once it returns, control goes back to Register, which then
        // starts the enum registrations.
        Types9(__registry);
    }

    /// <summary>
    /// First batch: 200 calls, one per type, each passing the shared registry to that type's static
    /// __StateRegister method. The calls follow alphabetical order of the fully qualified type
    /// names, ignoring letter case, across namespaces as well as within them.
    /// </summary>
    private static void Types0(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Every name carries the global:: prefix so it resolves from the root namespace. Without
        // it, a type or namespace named SuperMetroid nested inside SuperMetroid.AssetExtraction
        // could capture the lookup, and the call would bind to the wrong member or fail to
        // compile. The Areas.Ceres.Artwork entries sort ahead of the other Areas.Ceres entries
        // because Artwork precedes names beginning with Ceres alphabetically.
        global::SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresDoorVisualDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresDoorVisualFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresDoorVisuals.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresEscapeTileArtwork.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.Artwork.CeresEscapeTileArtworkDefinitions.__StateRegister(__registry);
        // From here the types sitting directly in Areas.Ceres are registered, from
        // CeresCinematicPictureSheetComposer through SpaceColonyCaptionTileDefinitions.
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresCinematicPictureSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresDestructionArtworkExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresDoorSourceArtwork.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresDoorVisualDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresDoorVisualFiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresDoorVisualHashes.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresEscapeOverlayPages.__StateRegister(__registry);
        // CeresEscapeOverlays falls between CeresEscapeOverlayPages and
        // CeresEscapeOverlayTilemapDocument because, with case ignored, the letter after Overlay
        // orders them p, s, t.
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresEscapeOverlays.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresEscapeOverlayTilemapDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresEscapeOverlayTilemapFiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightArtworkExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightMapDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightPalette.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightPaletteDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightPaletteFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFlightSourceArtwork.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorAtlasRun.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorDrawingDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorDrawings.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorRunDefinition.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresFloorShotDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresWarningGlyphDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresWarningTextPageDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.CeresWarningTextPages.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Ceres.SpaceColonyCaptionTileDefinitions.__StateRegister(__registry);
        // Areas.Escape block: every EscapeTimer entry comes before every EscapeTypewriter entry,
        // since i sorts before y.
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerCharacters.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerDoorFadeShades.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerLayoutDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerLayoutNames.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerPresentationDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerPresentationExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerPresentationFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTileAtlasExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTileAtlasFormat.__StateRegister(__registry);
        // EscapeTimerTilePages precedes EscapeTimerTilePageTransfers because the comparison
        // ignores case, so s sorts before t; a case-sensitive ordinal sort would put the capital T
        // first.
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTilePages.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerTilePageTransfers.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterControlWords.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterDocumentDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterExtractor.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterGlyphTiles.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterLineDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterMessageDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterPresentationFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Escape.EscapeTypewriterTileDefinitions.__StateRegister(__registry);
        // Areas.Tourian block, again with its Artwork sub-namespace entries ahead of the one type
        // that sits directly in Areas.Tourian.
        global::SuperMetroid.AssetExtraction.Areas.Tourian.Artwork.TourianStatueColorDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Tourian.Artwork.TourianStatueColorFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Tourian.Artwork.TourianStatuePalettes.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Areas.Tourian.TourianStatueAnimatedTilePrograms.__StateRegister(__registry);
        // Artwork namespace block, the largest run in this batch at 116 entries, from
        // AnimationSegmentFrames to TypedTextGlyphs.
        global::SuperMetroid.AssetExtraction.Artwork.AnimationSegmentFrames.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.BackgroundTile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.BackgroundTileWords.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.BlendMapFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.CharacterCellConversions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.CharacterCells.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.CharacterPixels.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ColourRun.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.CompiledSpritePart.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ComposedInk.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ComposedSpriteSheet.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.FloorSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.FrameRectangle.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ImageColourGroup.__StateRegister(__registry);
        // ImageColourGroupPainting sits before ImageColourGroups because p sorts before s; name
        // length plays no part in the order.
        global::SuperMetroid.AssetExtraction.Artwork.ImageColourGroupPainting.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ImageColourGroups.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ImageContentBox.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ImageRowRun.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.IndexedPng.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.IndexedPngFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.IndexedPngImage.__StateRegister(__registry);
        // InkRange follows the IndexedPng entries because d sorts before k at the third letter.
        global::SuperMetroid.AssetExtraction.Artwork.InkRange.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledBackgroundSetJsonConverter.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledBackgroundSetKeys.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledBackgroundSetPositionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledColourKeyDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledColourRows.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledColourSubstitutionDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledColourText.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledFrameSharing.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledImagePlanes.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledPictureColours.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledPictureContent.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledPictureReferenceDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledPictureStore.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledSheet.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledSheetConversion.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledSheetDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledSheetManifest.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledSheetManifests.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledSheetPainter.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.InstalledSheetShadeDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.NamedComposedSheet.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.NamedInstalledSheet.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.NamedSheetPicture.__StateRegister(__registry);
        // ObjCharacterImage and ObjCharacterPage come before ObjectCharacterPlacement because c
        // sorts before e when case is ignored.
        global::SuperMetroid.AssetExtraction.Artwork.ObjCharacterImage.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ObjCharacterPage.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ObjectCharacterPlacement.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ObjectSelectionCodec.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.PaintedSheet.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.PaletteRgb5.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.PicturePageShelves.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.PictureShadeKeys.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.PictureSheetLayout.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.PictureStoreWriter.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.PreColouredFade.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.RecolourRegionMapFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.RepeatingFloors.__StateRegister(__registry);
        // Rgb5Rows precedes RgbaPng and RgbaPngBuffers because the digit sorts ahead of letters.
        global::SuperMetroid.AssetExtraction.Artwork.Rgb5Rows.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.RgbaPng.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.RgbaPngBuffers.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.RoomLoadPalettes.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.RowShadedInk.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ScreenObjectSizes.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ShadeColours.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.ShadedSheets.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SheetFrameSource.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SheetPacking.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SheetPicture.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SheetPictureColouring.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SheetPictureLook.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SheetPictureRegistry.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SheetPictureShade.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SheetRowShade.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SheetShade.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SheetShadeSet.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SmallObjectKey.__StateRegister(__registry);
        // The Snes entries come before the Sprite entries because n sorts before p at the second
        // letter.
        global::SuperMetroid.AssetExtraction.Artwork.SnesBgTilemapWord.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SnesGraphics.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SnesMode7TileEncoder.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SnesObjAttributeWord.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SnesPlanarTileEncoder.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SnesSpritemapXWord.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SnesSpritemapYByte.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteArtwork.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteArtworkId.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteArtworkVariant.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteColourMathDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteComposition.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteFrame.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteFramePart.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteImageColourDefinition.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteImageColourDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpritemapPart.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpritePart.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpritePartFrames.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetCanvas.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetComposer.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetDefinitions.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetFile.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetFrameDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetLayout.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetManifestWriter.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetPlanes.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetShadeDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetSourceCatalog.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetSources.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteSheetStore.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteVisualPart.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.SpriteVisualPiece.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.StoredMapsDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.StoredPictureDocument.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Artwork.TypedTextGlyphs.__StateRegister(__registry);
        // Assets namespace block, seven entries from CharacterSheetGrid to TileSheetDefinition.
        global::SuperMetroid.AssetExtraction.Assets.CharacterSheetGrid.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Assets.FixedGridShape.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Assets.GameplayBasePaletteFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Assets.InstalledArtworkNames.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Assets.PngWriter.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Assets.StandardObjectArtworkFormat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Assets.TileSheetDefinition.__StateRegister(__registry);
        // Audio.Synthesis block, 21 entries, which closes this batch.
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioAssetJson.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioAssetManifest.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioBankMetadata.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioCanonicalSampleMetadata.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioInstrumentMetadata.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicFastForwardOff.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicFastForwardOn.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicInstructionKindKeys.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicInstructionMetadata.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPhraseMetadata.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicPlayPhrase.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicProgramMetadata.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicRepeat.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackEnd.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackInstructionMetadata.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioMusicTrackMetadata.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSampleMetadata.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundEffectMetadata.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundInstructionMetadata.__StateRegister(__registry);
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundLibraryMetadata.__StateRegister(__registry);
        // Last call of the first batch; when it returns, Types0 exits and Types calls Types1 with
        // the same registry.
        global::SuperMetroid.AssetExtraction.Audio.Synthesis.AudioSoundOperationJsonConverter.__StateRegister(__registry);
    }
}

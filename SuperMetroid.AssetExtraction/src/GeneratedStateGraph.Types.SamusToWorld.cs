/*
 * Passes one shared IStateGraphRegistry to the static __StateRegister method of each listed type,
 * one call per type, so each type can record itself in that registry. Types8 and Types9 are flat
 * runs of calls with no branches or loops. Enums adds no registrations of its own and hands the
 * registry to Enums0. All three are private static members of this partial class, so only code
 * inside GeneratedStateGraph can call them, and that caller decides when they run and in what
 * order. The registry instance is the only state the calls share, and none of the methods returns
 * anything.
 */
using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.AssetExtraction.World.Artwork;
using SuperMetroid.AssetExtraction.World.RoomStates;

namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Runs its calls strictly top to bottom, and each call receives the same registry reference,
    /// so whatever an earlier type writes into that object is already there when later types
    /// register. If any __StateRegister call throws, the exception leaves Types8 at once. Every
    /// call below the failing one is skipped, and the registry is left holding only the types
    /// registered before it. The names are sorted alphabetically within runs, and the sorting
    /// restarts at BgArtworkBinding, EncounterFrameDefinitions, RoomBehaviorPictureDefinitions and
    /// ArtworkJson.
    /// </summary>
    static void Types8(IStateGraphRegistry __registry)
    {
        // The first alphabetical run starts here and ends at XrayRevealVisualFiles. For example,
        // GrappleTileTransfer comes before HitBurstSpriteExtractor because G sorts before H, and a
        // name beginning with Samus sorts among the other Samus entries by the characters that
        // follow that prefix.
        GrappleTileTransfer.__StateRegister(__registry);
        HitBurstSpriteExtractor.__StateRegister(__registry);
        // The stem HyperBeamFxColor appears with the Document, Extractor, File and Format
        // suffixes. Because the list is sorted, names that share a stem always land as consecutive
        // calls. The same happens below for ProjectileFrameBinding, SamusChargeColor,
        // SamusFullBodyCycleColor and SamusHyperBeamColor.
        HyperBeamFxColorDocument.__StateRegister(__registry);
        HyperBeamFxColorExtractor.__StateRegister(__registry);
        HyperBeamFxColorFile.__StateRegister(__registry);
        HyperBeamFxColorFormat.__StateRegister(__registry);
        ImportProjectileArtwork.__StateRegister(__registry);
        // Ten consecutive calls share the Installed prefix, from InstalledGrapplePresentation
        // through InstalledSamusHyperBeamColors. They sort after ImportProjectileArtwork because
        // the fourth letter t comes after p.
        InstalledGrapplePresentation.__StateRegister(__registry);
        InstalledGrappleSprites.__StateRegister(__registry);
        InstalledHyperBeamFxColors.__StateRegister(__registry);
        InstalledProjectilePresentation.__StateRegister(__registry);
        InstalledProjectileSprites.__StateRegister(__registry);
        InstalledProjectileTrails.__StateRegister(__registry);
        InstalledSamusBody.__StateRegister(__registry);
        InstalledSamusChargeColors.__StateRegister(__registry);
        InstalledSamusFullBodyCycleColors.__StateRegister(__registry);
        InstalledSamusHyperBeamColors.__StateRegister(__registry);
        PlasmaGrowthShape.__StateRegister(__registry);
        PlasmaWaveParts.__StateRegister(__registry);
        // Not every stem has all four suffixes. PowerBombGlowColor registers only its Document,
        // Extractor and File types, and SamusHurtColor further down does the same.
        PowerBombGlowColorDocument.__StateRegister(__registry);
        PowerBombGlowColorExtractor.__StateRegister(__registry);
        PowerBombGlowColorFile.__StateRegister(__registry);
        ProgressionSliceLayout.__StateRegister(__registry);
        ProjectileCompositions.__StateRegister(__registry);
        ProjectileFrameBindingDocument.__StateRegister(__registry);
        ProjectileFrameBindingExtractor.__StateRegister(__registry);
        ProjectileFrameBindingFile.__StateRegister(__registry);
        ProjectileFrameBindingFormat.__StateRegister(__registry);
        ProjectileObjectPageDefinitions.__StateRegister(__registry);
        ProjectileObjectPages.__StateRegister(__registry);
        ProjectilePresentationFiles.__StateRegister(__registry);
        ProjectileSheetComposer.__StateRegister(__registry);
        ProjectileSpriteDefinitions.__StateRegister(__registry);
        ProjectileSpriteDocument.__StateRegister(__registry);
        ProjectileSpriteExtractor.__StateRegister(__registry);
        ProjectileSpriteLocations.__StateRegister(__registry);
        ProjectileTrailAppearance.__StateRegister(__registry);
        ProjectileTrailAtlas.__StateRegister(__registry);
        ProjectileTrailAtlasDefinitions.__StateRegister(__registry);
        ProjectileTrailAtlasExtractor.__StateRegister(__registry);
        ProjectileTrailDocument.__StateRegister(__registry);
        ProjectileTrailExtractor.__StateRegister(__registry);
        ProjectileTrailSourceDefinitions.__StateRegister(__registry);
        ProjectileTrailSources.__StateRegister(__registry);
        ProjectileTrailVisualDefinitions.__StateRegister(__registry);
        // Five SamusAnimation names sort by their next word, so CueValueDecoding precedes Layout,
        // which precedes ProgramLayout and the two UnnamedRun entries.
        SamusAnimationCueValueDecoding.__StateRegister(__registry);
        SamusAnimationLayout.__StateRegister(__registry);
        SamusAnimationProgramLayout.__StateRegister(__registry);
        SamusAnimationUnnamedRun.__StateRegister(__registry);
        SamusAnimationUnnamedRunDefinitions.__StateRegister(__registry);
        SamusArmCannonArtworkDocument.__StateRegister(__registry);
        SamusArmCannonArtworkFiles.__StateRegister(__registry);
        SamusArmCannonArtworkFormat.__StateRegister(__registry);
        SamusArmCannonCoverCharacters.__StateRegister(__registry);
        SamusArmCannonCoverFrameCodec.__StateRegister(__registry);
        SamusArmCannonCoverOrientationJsonConverter.__StateRegister(__registry);
        SamusArmCannonCoverOrientationKeys.__StateRegister(__registry);
        SamusArmCannonCoverTile.__StateRegister(__registry);
        SamusArmCannonDescriptors.__StateRegister(__registry);
        SamusArmCannonDrawOrderCodec.__StateRegister(__registry);
        SamusArmCannonLayout.__StateRegister(__registry);
        SamusArmCannonLayoutDocument.__StateRegister(__registry);
        SamusArmCannonPoseDocument.__StateRegister(__registry);
        SamusArmCannonSourceArtwork.__StateRegister(__registry);
        SamusArtworkFile.__StateRegister(__registry);
        SamusAtmosphereSheetComposer.__StateRegister(__registry);
        SamusAtmosphericArtworkDefinitions.__StateRegister(__registry);
        SamusAtmosphericArtworkFiles.__StateRegister(__registry);
        SamusAtmosphericSourceArtwork.__StateRegister(__registry);
        SamusBeamColours.__StateRegister(__registry);
        SamusBeamCombinationTableOrder.__StateRegister(__registry);
        SamusBodyArtworkFiles.__StateRegister(__registry);
        SamusBodyArtworkParts.__StateRegister(__registry);
        SamusBodyCharacterArtwork.__StateRegister(__registry);
        SamusBodyColouringDefinitions.__StateRegister(__registry);
        SamusBodyComposition.__StateRegister(__registry);
        SamusBodyCompositions.__StateRegister(__registry);
        SamusBodyDecoded.__StateRegister(__registry);
        SamusBodyDecodedFrame.__StateRegister(__registry);
        SamusBodyFramePictures.__StateRegister(__registry);
        SamusBodyHalfFrame.__StateRegister(__registry);
        SamusBodyPicture.__StateRegister(__registry);
        SamusBodyPictureKey.__StateRegister(__registry);
        SamusBodyPlacementDecoding.__StateRegister(__registry);
        SamusBodyPlacementSourceDefinitions.__StateRegister(__registry);
        SamusBodyPosePlacement.__StateRegister(__registry);
        SamusBodySheetComposer.__StateRegister(__registry);
        SamusBodySheetDefinitions.__StateRegister(__registry);
        SamusBodySources.__StateRegister(__registry);
        SamusBodyTableDecoding.__StateRegister(__registry);
        SamusBodyTileTransfer.__StateRegister(__registry);
        SamusChargeColorDocument.__StateRegister(__registry);
        SamusChargeColorExtractor.__StateRegister(__registry);
        SamusChargeColorFile.__StateRegister(__registry);
        SamusChargeColorFormat.__StateRegister(__registry);
        SamusCountWords.__StateRegister(__registry);
        SamusDeathPaletteArtworkFiles.__StateRegister(__registry);
        SamusDeathSheetComposer.__StateRegister(__registry);
        SamusDeathTileArtworkFiles.__StateRegister(__registry);
        SamusDeathTileAtlas.__StateRegister(__registry);
        SamusDeathTileAtlasFormat.__StateRegister(__registry);
        SamusEquipmentWordCodec.__StateRegister(__registry);
        SamusFullBodyCycleColorDocument.__StateRegister(__registry);
        SamusFullBodyCycleColorExtractor.__StateRegister(__registry);
        SamusFullBodyCycleColorFile.__StateRegister(__registry);
        SamusFullBodyCycleColorFormat.__StateRegister(__registry);
        SamusHurtColorDocument.__StateRegister(__registry);
        SamusHurtColorExtractor.__StateRegister(__registry);
        SamusHurtColorFile.__StateRegister(__registry);
        SamusHyperBeamColorDocument.__StateRegister(__registry);
        SamusHyperBeamColorExtractor.__StateRegister(__registry);
        SamusHyperBeamColorFile.__StateRegister(__registry);
        SamusHyperBeamColorFormat.__StateRegister(__registry);
        SamusOverlaySheetComposer.__StateRegister(__registry);
        // The SamusOverread family has six members registered back to back: Decoding, Document,
        // Files, Format, ServicesReader and SourceDefinitions.
        SamusOverreadDecoding.__StateRegister(__registry);
        SamusOverreadDocument.__StateRegister(__registry);
        SamusOverreadFiles.__StateRegister(__registry);
        SamusOverreadFormat.__StateRegister(__registry);
        SamusOverreadServicesReader.__StateRegister(__registry);
        SamusOverreadSourceDefinitions.__StateRegister(__registry);
        SamusPoseNumberDefinitions.__StateRegister(__registry);
        SamusPoseNumbering.__StateRegister(__registry);
        SamusPoseNumbers.__StateRegister(__registry);
        SamusProjectileDirectionCodec.__StateRegister(__registry);
        SamusProjectileFrameOrder.__StateRegister(__registry);
        SamusShadeSources.__StateRegister(__registry);
        SamusSheetInks.__StateRegister(__registry);
        SamusSheetInputs.__StateRegister(__registry);
        SamusSheetSources.__StateRegister(__registry);
        SamusShownBody.__StateRegister(__registry);
        SamusShownFrameAnalysis.__StateRegister(__registry);
        SamusSpritemapDefinition.__StateRegister(__registry);
        SamusSpritemapId.__StateRegister(__registry);
        SamusSpritemapSources.__StateRegister(__registry);
        SamusSuitColorDocument.__StateRegister(__registry);
        SamusSuitColorExtractor.__StateRegister(__registry);
        SamusSuitColorFile.__StateRegister(__registry);
        SamusSuitListLayout.__StateRegister(__registry);
        SamusVisorColorDocument.__StateRegister(__registry);
        SamusVisorColorExtractor.__StateRegister(__registry);
        SamusVisorColorFile.__StateRegister(__registry);
        XrayRevealGroupKey.__StateRegister(__registry);
        XrayRevealVisualFiles.__StateRegister(__registry);
        // The second alphabetical run starts here. BgArtworkBinding sorts before the
        // XrayRevealVisualFiles entry just above it, which is why the order restarts. The run
        // continues through VramRegion.
        BgArtworkBinding.__StateRegister(__registry);
        BgArtworkBindings.__StateRegister(__registry);
        BgArtworkIdentity.__StateRegister(__registry);
        BgArtworkShown.__StateRegister(__registry);
        BgCharacterPlacement.__StateRegister(__registry);
        BgCharacterSets.__StateRegister(__registry);
        BgCharacterUpload.__StateRegister(__registry);
        BgCharacterWords.__StateRegister(__registry);
        CgramPalette.__StateRegister(__registry);
        CgramPalettes.__StateRegister(__registry);
        ColourWordCodec.__StateRegister(__registry);
        GameplayColourImage.__StateRegister(__registry);
        GameplayColourPositionDefinitions.__StateRegister(__registry);
        GameplayVramLayout.__StateRegister(__registry);
        PpuLayoutCell.__StateRegister(__registry);
        PpuMemoryLayout.__StateRegister(__registry);
        RoomGraphicsLayout.__StateRegister(__registry);
        ScreenColourImage.__StateRegister(__registry);
        SnesCgram.__StateRegister(__registry);
        SnesVram.__StateRegister(__registry);
        SnesVramPortWrites.__StateRegister(__registry);
        TilemapScreenGeometry.__StateRegister(__registry);
        VramDmaDestination.__StateRegister(__registry);
        VramRegion.__StateRegister(__registry);
        // The third alphabetical run starts here and continues through EnemySpritemapSchema. It
        // covers the EncounterFrame, EnemyExtendedFrame, EnemyFrameBinding and EnemySpritemap
        // names.
        EncounterFrameDefinitions.__StateRegister(__registry);
        EnemyExtendedFrameBounds.__StateRegister(__registry);
        EnemyExtendedFrameDefinitions.__StateRegister(__registry);
        EnemyExtendedFrameDocumentOrder.__StateRegister(__registry);
        EnemyExtendedFrameDocuments.__StateRegister(__registry);
        EnemyExtendedFrameFamilies.__StateRegister(__registry);
        EnemyExtendedFrameRun.__StateRegister(__registry);
        EnemyExtendedFrameSchema.__StateRegister(__registry);
        EnemyFrameBindingRules.__StateRegister(__registry);
        EnemySpritemapCompiler.__StateRegister(__registry);
        EnemySpritemapComposedFrames.__StateRegister(__registry);
        EnemySpritemapDefinitions.__StateRegister(__registry);
        EnemySpritemapDocument.__StateRegister(__registry);
        EnemySpritemapDocuments.__StateRegister(__registry);
        EnemySpritemapFrameList.__StateRegister(__registry);
        EnemySpritemapSchema.__StateRegister(__registry);
        // The fourth run is short. It has four calls, from RoomBehaviorPictureDefinitions to
        // RoomVisualLayoutSourceDefinitions.
        RoomBehaviorPictureDefinitions.__StateRegister(__registry);
        RoomStateDefinitions.__StateRegister(__registry);
        RoomStateLists.__StateRegister(__registry);
        RoomVisualLayoutSourceDefinitions.__StateRegister(__registry);
        // The fifth run starts with ArtworkJson. It does not end at the close of Types8 but
        // carries on into Types9.
        ArtworkJson.__StateRegister(__registry);
        AssetExtractionJson.__StateRegister(__registry);
        AssetExtractionJsonContext.__StateRegister(__registry);
        GameplayBasePalette.__StateRegister(__registry);
        GameplayBasePaletteDocument.__StateRegister(__registry);
        GameplayBasePaletteFiles.__StateRegister(__registry);
        GameplayStartingColours.__StateRegister(__registry);
        ImportSpanQueries.__StateRegister(__registry);
        IndexedTilePageExtractor.__StateRegister(__registry);
        InstalledArtworkContentIdentity.__StateRegister(__registry);
        InstalledDocumentElements.__StateRegister(__registry);
        InstalledDocumentJsonContext.__StateRegister(__registry);
        // JsonAssetDocument is the last call in Types8. The name that follows it in the same
        // alphabetical order, RoomBlockBehaviorCodec, is the first call in Types9.
        JsonAssetDocument.__StateRegister(__registry);
    }
    /// <summary>
    /// Holds the last ten registrations of the fifth alphabetical run, so the run is split across
    /// Types8 and Types9. Types8 does not call Types9, so these ten types are registered only when
    /// the caller also invokes Types9. As in Types8, an exception from any call skips every call
    /// after it.
    /// </summary>
    static void Types9(IStateGraphRegistry __registry)
    {
        // Continues from JsonAssetDocument in Types8. R sorts after J, and RoomBlockBehaviorCodec
        // precedes RoomLevelWordCodec because B comes before L.
        RoomBlockBehaviorCodec.__StateRegister(__registry);
        RoomLevelWordCodec.__StateRegister(__registry);
        RoomObjectContentIdentity.__StateRegister(__registry);
        SelectedPresentationHash.__StateRegister(__registry);
        SelectedPresentationHashAppearances.__StateRegister(__registry);
        StandardObjectArtworkFiles.__StateRegister(__registry);
        StandardObjectArtworkSourceDefinitions.__StateRegister(__registry);
        // The TourianStatueColor stem closes the run with its Document, Extractor and File types,
        // the same three-suffix pattern as PowerBombGlowColor.
        TourianStatueColorDocument.__StateRegister(__registry);
        TourianStatueColorExtractor.__StateRegister(__registry);
        TourianStatueColorFile.__StateRegister(__registry);
    }
    /// <summary>
    /// Registers nothing directly and passes the unchanged registry to Enums0. Any enum
    /// registrations, and what happens when one of them fails, come from Enums0.
    /// </summary>
    static void Enums(IStateGraphRegistry __registry)
    {
        Enums0(__registry);
    }
}

/*
 * Passes one state graph registry to the static __StateRegister hook of each listed Rooms and
 * Samus asset-extraction type, so that each type can add its own entries. Types7 holds no state of
 * its own. Its only input is the registry argument, which goes unchanged to every call, one after
 * another. Whatever the hooks record stays in that registry, since the method returns nothing.
 */
namespace SuperMetroid.AssetExtraction;
using SuperMetroid.Core;

/// <summary>
/// Generated state graph registrations.
/// </summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Because no access modifier is given, this static method is private and can only be called
    /// from inside GeneratedStateGraph. It does not check the registry for null or look at it; it
    /// hands the same instance to every hook in turn. Each listed type must have a static
    /// __StateRegister that accepts an IStateGraphRegistry. Renaming or removing one of these
    /// types, or changing its hook's signature, is a compile error here, so this list has to change
    /// together with those types.
    /// </summary>
    static void Types7(IStateGraphRegistry __registry)
    {
        // The calls from here through XrayRoomOverlaySources are for types in the
        // SuperMetroid.AssetExtraction.Rooms namespace. Every call uses its fully qualified name,
        // so the file needs no using directive for that namespace.
        SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundSource.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundStagingDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.MessageBoxColourDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.MessageBoxSheetComposer.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.MotherBrainEscapeGateDrawKeys.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.MotherBrainFakeDeathDrawKeys.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.MotherBrainGlassDrawKeys.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.PhantoonDoorDrawKeys.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.PicturedLibraryBackgrounds.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RetailRooms.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomAppearanceComposition.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBackgroundImageGeometry.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBackgroundPeriod.__StateRegister(__registry);
        // The RoomBackgroundTilemap-prefixed types come next, one after another, from ArtworkFiles
        // through the plural RoomBackgroundTilemaps.
        SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapArtworkFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapAtlas.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapCell.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapKeys.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapPage.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemaps.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBgArtwork.__StateRegister(__registry);
        // The RoomBlock-prefixed types form one run here. Both RoomBlockWriter and
        // RoomBlockWriters appear, and they are separate types with their own hooks.
        SuperMetroid.AssetExtraction.Rooms.RoomBlockAppearanceFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBlockCharacterRun.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBlockCharacters.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBlockComposition.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBlockInventory.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBlockSetKeys.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBlockSheetComposer.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBlockSheetInputs.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBlockUploads.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBlockWriter.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomBlockWriters.__StateRegister(__registry);
        // The RoomCharacter-prefixed types, covering artwork files, atlases, the atlas extractor,
        // the PNG type, set keys and sheet files, are registered together here.
        SuperMetroid.AssetExtraction.Rooms.RoomCharacterArtworkFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomCharacterAtlases.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomCharacterAtlasExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomCharacterAtlasPng.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomCharacterSetKeys.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomCharacterSheetFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomDoorBlockFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomDoorListDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomFloorSheetComposer.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomFxBlendSheetShades.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomGraphicsSetCodec.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomLevelSourceDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomLevelSpaceDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomLevelStreamDecoder.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomLevelStreamFiles.__StateRegister(__registry);
        // The RoomMetatile-prefixed types follow as one block, from artwork files through format.
        SuperMetroid.AssetExtraction.Rooms.RoomMetatileArtworkFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomMetatileAtlas.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomMetatileCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomMetatileCell.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomMetatileDefinition.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomMetatileDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomMetatileExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomMetatileFormat.__StateRegister(__registry);
        // The RoomObject-prefixed types run from here through RoomObjectVisualIdDefinitions. The
        // per-object VisualFiles types are mixed with the draw, run, setup-block and presentation
        // types that share the prefix.
        SuperMetroid.AssetExtraction.Rooms.RoomObjectBlueDoorVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectBombTorizoHandVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectBotwoonWallVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectChozoStatueVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleDrawFrame.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectColoredDoorVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectCrocomireVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectDownwardGateVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawAddressCodec.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawIdentity.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawListExport.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawLists.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectDrawSourceDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectDraygonCannonVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectDynamicCollectibleGraphic.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectDynamicCollectibleGraphicsDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectElevatorPlatformVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectEscapeGateVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectEyeDoorVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectFrameImageFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectFrameLayout.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectGrappleBlockVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectGreyDoorVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectKraidVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectLinkedRestoreVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectMaridiaElevatubeVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectMotherBrainFakeDeathVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectMotherBrainGlassVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectNoobTubeVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectPhantoonDoorVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectPresentationIdentity.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectRevealAndWallVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectRunContinuationCodec.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectRunHeaderCodec.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectRuns.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectSamusEaterVisualFiles.__StateRegister(__registry);
        // Both the singular RoomObjectSetupBlockDefinition and the plural
        // RoomObjectSetupBlockDefinitions are registered. Each is a separate type with its own
        // hook.
        SuperMetroid.AssetExtraction.Rooms.RoomObjectSetupBlockDefinition.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectSetupBlockDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectSetupBlockFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectSetupBlockSourceDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectShapeRun.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectShotBlockVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectSpeedBoosterVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectSporeSpawnCeilingVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectStationVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectTourianAccessVisualFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectVisualCatalogSet.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomObjectVisualIdDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomPaletteSetKeys.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomPresentationIdentity.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomScrollOverreadDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomScrollOverreadFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomScrollOverreadFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomScrollTableSourceDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomSheetComposition.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomSheetShades.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomSkyTilemapArtworkFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomSkyTilemapFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomSkyTilemaps.__StateRegister(__registry);
        // The RoomStaticPalette-prefixed types are registered together, from the singular
        // RoomStaticPalette through the plural RoomStaticPalettes.
        SuperMetroid.AssetExtraction.Rooms.RoomStaticPalette.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteArtworkFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteFile.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomStaticPaletteImage.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomStaticPalettes.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomTerrainReaction.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomTileCanvas.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomTileCharacters.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomTilesetCharacterDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomTilesetSets.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomTilesetSourceDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomTilesetSourceMap.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomTilesetSources.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomTilesetTableDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.RoomVisualLayoutFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.ScrollingSkyChunks.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.SkyTilemap.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.SporeSpawnCeilingDrawKeys.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.StationDrawKeys.__StateRegister(__registry);
        // StationFrameDefinition and StationFrameDefinitions are separate types, and each is
        // registered through its own hook.
        SuperMetroid.AssetExtraction.Rooms.StationFrameDefinition.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.StationFrameDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.StraddledShotReactions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.StraddledTerrainDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.StraddledTerrainFiles.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.StraddledTerrainFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.TourianAccessDrawKeys.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.WrittenPictureSheetComposer.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.XrayRoomOverlaySourceDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Rooms.XrayRoomOverlaySources.__StateRegister(__registry);
        // The calls move from the Rooms namespace to SuperMetroid.AssetExtraction.Samus.Artwork.
        // The calls through SamusVisorColorFormat are for types in that nested namespace.
        SuperMetroid.AssetExtraction.Samus.Artwork.BeamPaletteDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.CrystalFlashColorFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.GrappleFlarePlacementDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.HyperBeamFxColours.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.HyperBeamPaletteFxColorDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.InstalledBeamPalettes.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.InstalledCrystalFlashColors.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.InstalledSamusDeathPalettes.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.InstalledSamusHurtColors.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.InstalledSamusSuitColors.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.InstalledSamusVisorColors.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.SamusChargeColours.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.SamusColourSets.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.SamusFullBodyCycleColours.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.SamusHurtColorFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.SamusHyperBeamColours.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.SamusMapColourTables.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.SamusSuitColorFormat.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.Artwork.SamusVisorColorFormat.__StateRegister(__registry);
        // From here to the end, the calls are for types directly in
        // SuperMetroid.AssetExtraction.Samus, with the same registry passed along.
        SuperMetroid.AssetExtraction.Samus.BeamPaletteDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.BeamPaletteExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.BeamPaletteFile.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.BeamTileAtlas.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.BeamTileAtlasDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.BeamTileCatalog.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.BeamTileExtractor.__StateRegister(__registry);
        // The ChargeFlare-prefixed types are registered together here, from the offset type
        // through ChargeFlareSprites.
        SuperMetroid.AssetExtraction.Samus.ChargeFlareOffset.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.ChargeFlarePlacementDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.ChargeFlarePlacementExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.ChargeFlarePlacementFile.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.ChargeFlareSpriteExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.ChargeFlareSprites.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.CrystalFlashColorDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.CrystalFlashColorExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.CrystalFlashColorFile.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.CueValueStepKindKeys.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.EquippedBeamProjectilePrograms.__StateRegister(__registry);
        // The Grapple-prefixed types in this namespace run from here to the end of the method,
        // closing with GrappleTileSetKey.
        SuperMetroid.AssetExtraction.Samus.GrappleFlarePlacementExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleSheetComposer.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleSpriteDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleSpriteDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleSpriteExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleSpriteStyle.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleSwingFrameDocument.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleSwingFrameExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleSwingFrameFile.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleTileAtlas.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleTileDefinitions.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleTileExtractor.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleTileSelection.__StateRegister(__registry);
        SuperMetroid.AssetExtraction.Samus.GrappleTileSetKey.__StateRegister(__registry);
    }
}

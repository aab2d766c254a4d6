/*
 * Passes one shared IStateGraphRegistry instance to the static __StateRegister method of each
 * listed asset-extraction type, one call after another, with no branching, loops or return value.
 * The calls are grouped by namespace, with a nested namespace ahead of its parent where both
 * appear, and sorted ordinally by simple type name inside each group. Types2 keeps no state of its
 * own; the registry argument is the only thing the calls share, and their fixed sequence is the
 * only order the code imposes. Being a static member with no access modifier, it is private to
 * GeneratedStateGraph and callable only from that class's parts.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction;

public static partial class GeneratedStateGraph {
    /// <summary>
    /// Hands one batch of asset-extraction types to the registry, one static __StateRegister call
    /// per type, 200 calls in all (lines for types 11 to 210). A type in these namespaces that has
    /// no line here is never passed to the registry by this method, so adding a type means adding
    /// its call. The registry is passed through unchecked; every callee gets the same instance as
    /// given.
    /// </summary>
    static void Types2(IStateGraphRegistry __registry) {
        // The calls run strictly one after another. If any __StateRegister throws, the exception
        // leaves this method, the calls above it have already run and the ones below never do. A
        // failure partway through therefore leaves the registry holding only part of this batch.
        SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoLookUploadDefinitions.__StateRegister(__registry); // TorizoLookUploadDefinitions
        // Order within the Torizo group is ordinal by simple name, so TorizoLookUploadDefinitions
        // comes first: after the shared prefix Torizo, 'L' (0x4C) is below 'S' (0x53).
        SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoSwapArtwork.__StateRegister(__registry);            // TorizoSwapArtwork
        // TorizoSwapArtworkDefinitions follows TorizoSwapArtwork because, in ordinal comparison, a
        // name that is a strict prefix of another sorts first. The same rule places
        // BossBodyPicture before BossBodyPictureContent and KraidBackgroundArtwork before
        // KraidBackgroundArtworkFormat further down.
        SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoSwapArtworkDefinitions.__StateRegister(__registry); // TorizoSwapArtworkDefinitions
        // TorizoTileSheet ends this nested group, so a new Bosses.Torizo type that sorts after it
        // by name belongs directly below this line and above the first Bosses call, not at the end
        // of the Bosses block.
        SuperMetroid.AssetExtraction.Bosses.Torizo.TorizoTileSheet.__StateRegister(__registry);             // TorizoTileSheet
        // The Bosses block runs from here to TorizoSheetShades, 60 types. The Torizo types after
        // it are in Bosses itself, not Bosses.Torizo, so they sort here by name rather than
        // joining the group above.
        SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadDecoding.__StateRegister(__registry);       // BossAndIntroOverreadDecoding
        // BossAndIntroOverreadDocument follows the Decoding name because the two part at the
        // second letter after the shared prefix, where 'e' (0x65) is below 'o' (0x6F).
        SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadDocument.__StateRegister(__registry);       // BossAndIntroOverreadDocument
        // Nothing here checks for repeats: a second line for the same type would run that type's
        // __StateRegister again with the same registry. Calling Types2 twice does this for every
        // type, since the method holds nothing between calls.
        SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadFiles.__StateRegister(__registry);          // BossAndIntroOverreadFiles
        // Files and Format share 'F', and 'i' (0x69) below 'o' (0x6F) puts Files ahead.
        SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadFormat.__StateRegister(__registry);         // BossAndIntroOverreadFormat
        SuperMetroid.AssetExtraction.Bosses.BossAndIntroOverreadSourceDefinitions.__StateRegister(__registry); // BossAndIntroOverreadSourceDefinitions
        // Every call spells out the full namespace, so none depends on the using directive at the
        // top. Moving a type to another namespace means editing its line and moving that line into
        // the block for the new namespace.
        SuperMetroid.AssetExtraction.Bosses.BossBodyFrameSource.__StateRegister(__registry);      // BossBodyFrameSource
        SuperMetroid.AssetExtraction.Bosses.BossBodyPaintedCell.__StateRegister(__registry);      // BossBodyPaintedCell
        // BossBodyPainter comes after BossBodyPaintedCell: both start with Painte, then 'd' (0x64)
        // is below 'r' (0x72).
        SuperMetroid.AssetExtraction.Bosses.BossBodyPainter.__StateRegister(__registry);          // BossBodyPainter
        SuperMetroid.AssetExtraction.Bosses.BossBodyPicture.__StateRegister(__registry);          // BossBodyPicture
        SuperMetroid.AssetExtraction.Bosses.BossBodyPictureContent.__StateRegister(__registry);   // BossBodyPictureContent
        SuperMetroid.AssetExtraction.Bosses.BossBodySheetComposer.__StateRegister(__registry);    // BossBodySheetComposer
        SuperMetroid.AssetExtraction.Bosses.BossBodySourceDefinitions.__StateRegister(__registry);// BossBodySourceDefinitions
        SuperMetroid.AssetExtraction.Bosses.BossRoomCharacters.__StateRegister(__registry);       // BossRoomCharacters
        SuperMetroid.AssetExtraction.Bosses.BossSheetShades.__StateRegister(__registry);          // BossSheetShades
        // The Botwoon names follow BossRoomCharacters and BossSheetShades because 'Bos' and 'Bot'
        // part at the third letter, 's' before 't'. The per-boss Color names below always run
        // Document, Extractor, File, because 'D' < 'E' < 'F'.
        SuperMetroid.AssetExtraction.Bosses.BotwoonColorDocument.__StateRegister(__registry);     // BotwoonColorDocument
        SuperMetroid.AssetExtraction.Bosses.BotwoonColorExtractor.__StateRegister(__registry);    // BotwoonColorExtractor
        SuperMetroid.AssetExtraction.Bosses.BotwoonColorFile.__StateRegister(__registry);         // BotwoonColorFile
        // The Composed names sit between Botwoon and Crocomire because 'Co' sorts before 'Cr', as
        // 'o' (0x6F) is below 'r' (0x72).
        SuperMetroid.AssetExtraction.Bosses.ComposedBossBodyFrame.__StateRegister(__registry);    // ComposedBossBodyFrame
        SuperMetroid.AssetExtraction.Bosses.ComposedBossBodyPicture.__StateRegister(__registry);  // ComposedBossBodyPicture
        SuperMetroid.AssetExtraction.Bosses.ComposedBossBodySheet.__StateRegister(__registry);    // ComposedBossBodySheet
        // Crocomire, Draygon and Phantoon each have a Bg2Frame run of Catalog, Definitions and
        // Files, then a run of Color names. Because 'B' (0x42) is below 'C' (0x43), every Bg2Frame
        // run comes before the Color run for the same boss.
        SuperMetroid.AssetExtraction.Bosses.CrocomireBg2FrameCatalog.__StateRegister(__registry); // CrocomireBg2FrameCatalog
        SuperMetroid.AssetExtraction.Bosses.CrocomireBg2FrameDefinitions.__StateRegister(__registry);// CrocomireBg2FrameDefinitions
        SuperMetroid.AssetExtraction.Bosses.CrocomireBg2FrameFiles.__StateRegister(__registry);   // CrocomireBg2FrameFiles
        SuperMetroid.AssetExtraction.Bosses.CrocomireColorDocument.__StateRegister(__registry);   // CrocomireColorDocument
        SuperMetroid.AssetExtraction.Bosses.CrocomireColorExtractor.__StateRegister(__registry);  // CrocomireColorExtractor
        SuperMetroid.AssetExtraction.Bosses.CrocomireColorFile.__StateRegister(__registry);       // CrocomireColorFile
        SuperMetroid.AssetExtraction.Bosses.DraygonBg2FrameCatalog.__StateRegister(__registry);   // DraygonBg2FrameCatalog
        SuperMetroid.AssetExtraction.Bosses.DraygonBg2FrameDefinitions.__StateRegister(__registry);// DraygonBg2FrameDefinitions
        SuperMetroid.AssetExtraction.Bosses.DraygonBg2FrameFiles.__StateRegister(__registry);     // DraygonBg2FrameFiles
        SuperMetroid.AssetExtraction.Bosses.DraygonColorDocument.__StateRegister(__registry);     // DraygonColorDocument
        SuperMetroid.AssetExtraction.Bosses.DraygonColorExtractor.__StateRegister(__registry);    // DraygonColorExtractor
        SuperMetroid.AssetExtraction.Bosses.DraygonColorFile.__StateRegister(__registry);         // DraygonColorFile
        // KraidBackdropShades comes before KraidBackgroundArtwork because, after 'Back', the names
        // split at 'd' (0x64) versus 'g' (0x67).
        SuperMetroid.AssetExtraction.Bosses.KraidBackdropShades.__StateRegister(__registry);      // KraidBackdropShades
        SuperMetroid.AssetExtraction.Bosses.KraidBackgroundArtwork.__StateRegister(__registry);   // KraidBackgroundArtwork
        SuperMetroid.AssetExtraction.Bosses.KraidBackgroundArtworkFormat.__StateRegister(__registry); // KraidBackgroundArtworkFormat
        SuperMetroid.AssetExtraction.Bosses.KraidColorDocument.__StateRegister(__registry);       // KraidColorDocument
        SuperMetroid.AssetExtraction.Bosses.KraidColorFile.__StateRegister(__registry);           // KraidColorFile
        // The KraidHead names sort after the KraidColor names because 'H' (0x48) is above 'C'
        // (0x43). KraidHeadArtworkDefinitions leads that run because 'A' is below the 'T' of
        // Tilemap.
        SuperMetroid.AssetExtraction.Bosses.KraidHeadArtworkDefinitions.__StateRegister(__registry);// KraidHeadArtworkDefinitions
        SuperMetroid.AssetExtraction.Bosses.KraidHeadTilemapAtlas.__StateRegister(__registry);     // KraidHeadTilemapAtlas
        SuperMetroid.AssetExtraction.Bosses.KraidHeadTilemapDocument.__StateRegister(__registry);  // KraidHeadTilemapDocument
        SuperMetroid.AssetExtraction.Bosses.KraidHeadTilemapFiles.__StateRegister(__registry);     // KraidHeadTilemapFiles
        SuperMetroid.AssetExtraction.Bosses.KraidHeadTilemapFormat.__StateRegister(__registry);    // KraidHeadTilemapFormat
        // KraidPaletteSources, then KraidWorkingMap and KraidWorkingMapDefinitions, close the
        // Kraid run, with the last pair ordered by the prefix rule.
        SuperMetroid.AssetExtraction.Bosses.KraidPaletteSources.__StateRegister(__registry);       // KraidPaletteSources
        SuperMetroid.AssetExtraction.Bosses.KraidWorkingMap.__StateRegister(__registry);           // KraidWorkingMap
        SuperMetroid.AssetExtraction.Bosses.KraidWorkingMapDefinitions.__StateRegister(__registry);// KraidWorkingMapDefinitions
        // MotherBrainSheetShades is the only MotherBrain name in the Bosses block. It falls
        // between the Kraid and Phantoon runs because 'K' < 'M' < 'P'.
        SuperMetroid.AssetExtraction.Bosses.MotherBrainSheetShades.__StateRegister(__registry);   // MotherBrainSheetShades
        SuperMetroid.AssetExtraction.Bosses.PhantoonBg2FrameCatalog.__StateRegister(__registry);  // PhantoonBg2FrameCatalog
        SuperMetroid.AssetExtraction.Bosses.PhantoonBg2FrameDefinitions.__StateRegister(__registry);// PhantoonBg2FrameDefinitions
        SuperMetroid.AssetExtraction.Bosses.PhantoonBg2FrameFiles.__StateRegister(__registry);    // PhantoonBg2FrameFiles
        SuperMetroid.AssetExtraction.Bosses.PhantoonColorDocument.__StateRegister(__registry);    // PhantoonColorDocument
        SuperMetroid.AssetExtraction.Bosses.PhantoonColorExtractor.__StateRegister(__registry);   // PhantoonColorExtractor
        SuperMetroid.AssetExtraction.Bosses.PhantoonColorFile.__StateRegister(__registry);        // PhantoonColorFile
        // PhantoonSheetShades follows PhantoonColorFile because 'S' (0x53) sorts above 'C' (0x43).
        // RidleySheetShades then opens the R names.
        SuperMetroid.AssetExtraction.Bosses.PhantoonSheetShades.__StateRegister(__registry);      // PhantoonSheetShades
        SuperMetroid.AssetExtraction.Bosses.RidleySheetShades.__StateRegister(__registry);        // RidleySheetShades
        SuperMetroid.AssetExtraction.Bosses.SporeSpawnColorDocument.__StateRegister(__registry);  // SporeSpawnColorDocument
        SuperMetroid.AssetExtraction.Bosses.SporeSpawnColorExtractor.__StateRegister(__registry); // SporeSpawnColorExtractor
        SuperMetroid.AssetExtraction.Bosses.SporeSpawnColorFile.__StateRegister(__registry);      // SporeSpawnColorFile
        SuperMetroid.AssetExtraction.Bosses.SporeSpawnSheetShades.__StateRegister(__registry);    // SporeSpawnSheetShades
        // TorizoPaletteColours and TorizoSheetShades close the Bosses block by name, 'P' before
        // 'S'. They are Bosses types, distinct from the Bosses.Torizo group at the top.
        SuperMetroid.AssetExtraction.Bosses.TorizoPaletteColours.__StateRegister(__registry);     // TorizoPaletteColours
        SuperMetroid.AssetExtraction.Bosses.TorizoSheetShades.__StateRegister(__registry);        // TorizoSheetShades
        // The CartridgeTables block has 53 types. Ordinal order puts
        // CeresCinematicSourceDefinitions before CeresSourceDefinitions and
        // GameOptionsPageResource before GameOptionsSourceDefinitions, since only the first
        // differing character decides.
        SuperMetroid.AssetExtraction.CartridgeTables.ArmCannonTileSourceDefinitions.__StateRegister(__registry); // ArmCannonTileSourceDefinitions
        // ArmCannonTileSourceDefinitions precedes ArmCannonTileSources because, after the shared
        // 'ArmCannonTileSource', upper-case 'D' (0x44) is below lower-case 's' (0x73). The same
        // case rule orders GrappleTileSourceDefinitions before GrappleTileSources.
        SuperMetroid.AssetExtraction.CartridgeTables.ArmCannonTileSources.__StateRegister(__registry);           // ArmCannonTileSources
        SuperMetroid.AssetExtraction.CartridgeTables.BotwoonSourceDefinitions.__StateRegister(__registry);       // BotwoonSourceDefinitions
        // CartridgeBankWindow follows BotwoonSourceDefinitions because 'B' < 'C'. It lives in
        // CartridgeTables, so it belongs in this block and not in the Cartridge block below,
        // despite its name.
        SuperMetroid.AssetExtraction.CartridgeTables.CartridgeBankWindow.__StateRegister(__registry);            // CartridgeBankWindow
        SuperMetroid.AssetExtraction.CartridgeTables.CeresCinematicSourceDefinitions.__StateRegister(__registry);// CeresCinematicSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.CeresSourceDefinitions.__StateRegister(__registry);         // CeresSourceDefinitions
        // CinematicPlacementOperands sits after the two Ceres names because 'Ce' and 'Ci' part at
        // 'e' (0x65) versus 'i' (0x69).
        SuperMetroid.AssetExtraction.CartridgeTables.CinematicPlacementOperands.__StateRegister(__registry);     // CinematicPlacementOperands
        SuperMetroid.AssetExtraction.CartridgeTables.CrocomireSourceDefinitions.__StateRegister(__registry);     // CrocomireSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.DraygonSourceDefinitions.__StateRegister(__registry);       // DraygonSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions.__StateRegister(__registry);        // EndingSourceDefinitions
        // EnemyAuxiliaryPaletteSource here is a CartridgeTables type. The EnemyAuxiliary names in
        // the Enemies.Artwork block are separate types, each called by its own full name.
        SuperMetroid.AssetExtraction.CartridgeTables.EnemyAuxiliaryPaletteSource.__StateRegister(__registry);    // EnemyAuxiliaryPaletteSource
        SuperMetroid.AssetExtraction.CartridgeTables.EnemyHeaderWords.__StateRegister(__registry);               // EnemyHeaderWords
        SuperMetroid.AssetExtraction.CartridgeTables.EnemySourceDefinitions.__StateRegister(__registry);         // EnemySourceDefinitions
        // EnemySpeciesSourceDefinitions follows EnemySourceDefinitions because, after 'EnemyS',
        // the names split at 'o' (0x6F) versus 'p' (0x70). EscapeSourceDefinitions then follows
        // because 'n' is below 's' at the second letter.
        SuperMetroid.AssetExtraction.CartridgeTables.EnemySpeciesSourceDefinitions.__StateRegister(__registry);  // EnemySpeciesSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.EscapeSourceDefinitions.__StateRegister(__registry);        // EscapeSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.FileSelectTilemapSourceDefinitions.__StateRegister(__registry);// FileSelectTilemapSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.FrontendSourceDefinitions.__StateRegister(__registry);      // FrontendSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.GameOptionsPageResource.__StateRegister(__registry);        // GameOptionsPageResource
        SuperMetroid.AssetExtraction.CartridgeTables.GameOptionsSourceDefinitions.__StateRegister(__registry);   // GameOptionsSourceDefinitions
        // GameOptions names precede GameOver because, after 'GameO', 'p' (0x70) is below 'v'
        // (0x76).
        SuperMetroid.AssetExtraction.CartridgeTables.GameOverSourceDefinitions.__StateRegister(__registry);      // GameOverSourceDefinitions
        // GameplayBasePaletteSourceDefinitions comes after GameOverSourceDefinitions because
        // upper-case 'O' (0x4F) sorts below lower-case 'p' (0x70). Ordinal order compares
        // character codes, not letters regardless of case.
        SuperMetroid.AssetExtraction.CartridgeTables.GameplayBasePaletteSourceDefinitions.__StateRegister(__registry);// GameplayBasePaletteSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.GameplayMessageNumbers.__StateRegister(__registry);          // GameplayMessageNumbers
        SuperMetroid.AssetExtraction.CartridgeTables.GameplayMessageRoutineWords.__StateRegister(__registry);     // GameplayMessageRoutineWords
        SuperMetroid.AssetExtraction.CartridgeTables.GrappleTileSourceDefinitions.__StateRegister(__registry);    // GrappleTileSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.GrappleTileSources.__StateRegister(__registry);             // GrappleTileSources
        SuperMetroid.AssetExtraction.CartridgeTables.HudSourceDefinitions.__StateRegister(__registry);           // HudSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.IntroCinematicSourceDefinitions.__StateRegister(__registry);// IntroCinematicSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.KraidSourceDefinitions.__StateRegister(__registry);         // KraidSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.MapSourceDefinitions.__StateRegister(__registry);           // MapSourceDefinitions
        // MapSpriteOrdinals follows MapSourceDefinitions because, after 'MapS', the names split at
        // 'o' (0x6F) versus 'p' (0x70).
        SuperMetroid.AssetExtraction.CartridgeTables.MapSpriteOrdinals.__StateRegister(__registry);              // MapSpriteOrdinals
        SuperMetroid.AssetExtraction.CartridgeTables.MenuAnimationSourceDefinitions.__StateRegister(__registry); // MenuAnimationSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.MotherBrainSourceDefinitions.__StateRegister(__registry);    // MotherBrainSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.PauseEquipmentLabelTables.__StateRegister(__registry);       // PauseEquipmentLabelTables
        SuperMetroid.AssetExtraction.CartridgeTables.PauseMenuSourceDefinitions.__StateRegister(__registry);      // PauseMenuSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.PauseReserveTankVisualWords.__StateRegister(__registry);     // PauseReserveTankVisualWords
        // PhantoonSourceDefinitions sorts after the three Pause names because 'a' is below 'h' at
        // the second letter. PowerBombColorSources and ProjectileSpriteCartridgeLayout then follow
        // because 'h' < 'o' < 'r'.
        SuperMetroid.AssetExtraction.CartridgeTables.PhantoonSourceDefinitions.__StateRegister(__registry);       // PhantoonSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.PowerBombColorSources.__StateRegister(__registry);          // PowerBombColorSources
        SuperMetroid.AssetExtraction.CartridgeTables.ProjectileSpriteCartridgeLayout.__StateRegister(__registry);// ProjectileSpriteCartridgeLayout
        SuperMetroid.AssetExtraction.CartridgeTables.RidleySourceDefinitions.__StateRegister(__registry);        // RidleySourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.RoomBackgroundSourceDefinitions.__StateRegister(__registry);// RoomBackgroundSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.RoomFxBankSourceDefinitions.__StateRegister(__registry);     // RoomFxBankSourceDefinitions
        // RoomFxBlockAnimationSourceDefinitions follows RoomFxBankSourceDefinitions because, after
        // 'RoomFxB', 'a' sorts below 'l'.
        SuperMetroid.AssetExtraction.CartridgeTables.RoomFxBlockAnimationSourceDefinitions.__StateRegister(__registry);// RoomFxBlockAnimationSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.RoomFxLayer3SourceDefinitions.__StateRegister(__registry);   // RoomFxLayer3SourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.RoomFxRecordWords.__StateRegister(__registry);               // RoomFxRecordWords
        SuperMetroid.AssetExtraction.CartridgeTables.RoomObjectSourceDefinitions.__StateRegister(__registry);     // RoomObjectSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.SamusIdentityWords.__StateRegister(__registry);              // SamusIdentityWords
        SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListEntries.__StateRegister(__registry);      // SamusProjectileListEntries
        // SamusProjectileListEntryDefinitions comes after SamusProjectileListEntries because,
        // after 'Entr', 'i' (0x69) is below 'y' (0x79).
        SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListEntryDefinitions.__StateRegister(__registry);// SamusProjectileListEntryDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout.__StateRegister(__registry);       // SamusProjectileListLayout
        SuperMetroid.AssetExtraction.CartridgeTables.SamusSourceDefinitions.__StateRegister(__registry);          // SamusSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.SporeSpawnSourceDefinitions.__StateRegister(__registry);     // SporeSpawnSourceDefinitions
        SuperMetroid.AssetExtraction.CartridgeTables.TitleSourceDefinitions.__StateRegister(__registry);          // TitleSourceDefinitions
        // TorizoSourceDefinitions ends the CartridgeTables block. It is a different type from the
        // Torizo names in the Bosses blocks and is linked to them only by its name.
        SuperMetroid.AssetExtraction.CartridgeTables.TorizoSourceDefinitions.__StateRegister(__registry);         // TorizoSourceDefinitions
        // The Cartridge block comes after CartridgeTables, although a plain ordinal sort of the
        // full names would put it first, because '.' sorts below 'T'. The order between blocks
        // follows the grouping described above, not a full-name sort.
        SuperMetroid.AssetExtraction.Cartridge.CartridgeFormatDefinitions.__StateRegister(__registry);            // CartridgeFormatDefinitions
        // CartridgeImageCache follows CartridgeFormatDefinitions because 'F' < 'I' after
        // 'Cartridge'.
        SuperMetroid.AssetExtraction.Cartridge.CartridgeImageCache.__StateRegister(__registry);                   // CartridgeImageCache
        // CartridgeImportAddressSpace follows CartridgeImageCache because, after 'CartridgeIm',
        // 'a' is below 'p'.
        SuperMetroid.AssetExtraction.Cartridge.CartridgeImportAddressSpace.__StateRegister(__registry);           // CartridgeImportAddressSpace
        SuperMetroid.AssetExtraction.Cartridge.CartridgePaletteImporter.__StateRegister(__registry);              // CartridgePaletteImporter
        SuperMetroid.AssetExtraction.Cartridge.CartridgeWordReads.__StateRegister(__registry);                    // CartridgeWordReads
        // CpuBusCell follows every Cartridge name because 'a' (0x61) is below 'p' (0x70) at the
        // second letter.
        SuperMetroid.AssetExtraction.Cartridge.CpuBusCell.__StateRegister(__registry);                            // CpuBusCell
        SuperMetroid.AssetExtraction.Cartridge.LittleEndianBytes.__StateRegister(__registry);                     // LittleEndianBytes
        // LoRomMemoryBankLayout follows LittleEndianBytes because 'i' < 'o' at the second letter.
        SuperMetroid.AssetExtraction.Cartridge.LoRomMemoryBankLayout.__StateRegister(__registry);                 // LoRomMemoryBankLayout
        SuperMetroid.AssetExtraction.Cartridge.PooledFileBytes.__StateRegister(__registry);                       // PooledFileBytes
        SuperMetroid.AssetExtraction.Cartridge.RomDataReader.__StateRegister(__registry);                         // RomDataReader
        SuperMetroid.AssetExtraction.Cartridge.SnesAddress.__StateRegister(__registry);                           // SnesAddress
        // The Snes run is ordered by the prefix rule, so SnesAddress comes first. After 'Snes',
        // the next letter then decides: A, A, B, C, D.
        SuperMetroid.AssetExtraction.Cartridge.SnesAddressMath.__StateRegister(__registry);                       // SnesAddressMath
        SuperMetroid.AssetExtraction.Cartridge.SnesBusLayout.__StateRegister(__registry);                         // SnesBusLayout
        SuperMetroid.AssetExtraction.Cartridge.SnesCpuAddressLayout.__StateRegister(__registry);                  // SnesCpuAddressLayout
        SuperMetroid.AssetExtraction.Cartridge.SnesDmaSourceMap.__StateRegister(__registry);                      // SnesDmaSourceMap
        // SupportedCartridge closes the Cartridge block because, after 'S', 'n' is below 'u',
        // which puts it after every Snes name.
        SuperMetroid.AssetExtraction.Cartridge.SupportedCartridge.__StateRegister(__registry);                    // SupportedCartridge
        // Only three types come from the Compression namespace.
        SuperMetroid.AssetExtraction.Compression.SmCompression.__StateRegister(__registry);                       // SmCompression
        // SmCompressionCodes follows SmCompression by the prefix rule, and it precedes
        // SmCompressionHeader because 'C' < 'H'.
        SuperMetroid.AssetExtraction.Compression.SmCompressionCodes.__StateRegister(__registry);                  // SmCompressionCodes
        SuperMetroid.AssetExtraction.Compression.SmCompressionHeader.__StateRegister(__registry);                 // SmCompressionHeader
        // The Enemies.Artwork block has 31 types. Ordinal order places
        // CommonSpawnerPresenceDefinitions before CommonSpawners, because the upper-case 'P' sorts
        // below the lower-case 's'.
        SuperMetroid.AssetExtraction.Enemies.Artwork.CeresElevatorArrivalCommonSpawner.__StateRegister(__registry);                     // CeresElevatorArrivalCommonSpawner
        // CeresElevatorArrivalCommonSpawner opens the Enemies.Artwork block because 'Ce' sorts
        // before 'Ch', as 'e' (0x65) is below 'h' (0x68).
        SuperMetroid.AssetExtraction.Enemies.Artwork.ChozoAndTubeColorCatalog.__StateRegister(__registry);                              // ChozoAndTubeColorCatalog
        SuperMetroid.AssetExtraction.Enemies.Artwork.ChozoAndTubeColorDefinitions.__StateRegister(__registry);                          // ChozoAndTubeColorDefinitions
        SuperMetroid.AssetExtraction.Enemies.Artwork.ChozoAndTubeColorFormat.__StateRegister(__registry);                               // ChozoAndTubeColorFormat
        // CommonSpawnedObjects leads the Common run because, after 'CommonSpawne', 'd' (0x64) is
        // below 'r' (0x72), so it precedes every CommonSpawner name.
        SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnedObjects.__StateRegister(__registry);                                  // CommonSpawnedObjects
        SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerKeys.__StateRegister(__registry);                                     // CommonSpawnerKeys
        SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerPresence.__StateRegister(__registry);                                 // CommonSpawnerPresence
        SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawnerPresenceDefinitions.__StateRegister(__registry);                      // CommonSpawnerPresenceDefinitions
        SuperMetroid.AssetExtraction.Enemies.Artwork.CommonSpawners.__StateRegister(__registry);                                        // CommonSpawners
        SuperMetroid.AssetExtraction.Enemies.Artwork.DachoraColorCatalog.__StateRegister(__registry);                                   // DachoraColorCatalog
        SuperMetroid.AssetExtraction.Enemies.Artwork.DachoraColorFormat.__StateRegister(__registry);                                    // DachoraColorFormat
        // EffectActorPaletteRowDefinitions comes before the Enemy names because 'f' is below 'n'
        // at the second letter.
        SuperMetroid.AssetExtraction.Enemies.Artwork.EffectActorPaletteRowDefinitions.__StateRegister(__registry);                      // EffectActorPaletteRowDefinitions
        SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryColorCatalog.__StateRegister(__registry);                            // EnemyAuxiliaryColorCatalog
        SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryColorFormat.__StateRegister(__registry);                             // EnemyAuxiliaryColorFormat
        // EnemyAuxiliaryPaletteJsonConverter precedes EnemyAuxiliaryPaletteKeys because 'J' (0x4A)
        // is below 'K' (0x4B). Both follow the EnemyAuxiliaryColor pair because 'C' < 'P'.
        SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryPaletteJsonConverter.__StateRegister(__registry);                    // EnemyAuxiliaryPaletteJsonConverter
        SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyAuxiliaryPaletteKeys.__StateRegister(__registry);                             // EnemyAuxiliaryPaletteKeys
        SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyDefinitionFrameDefinitions.__StateRegister(__registry);                       // EnemyDefinitionFrameDefinitions
        SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyPaletteSheet.__StateRegister(__registry);                                     // EnemyPaletteSheet
        // EnemyProjectilePaletteRowDefinitions follows EnemyPaletteSheet because, after 'EnemyP',
        // 'a' is below 'r'.
        SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyProjectilePaletteRowDefinitions.__StateRegister(__registry);                  // EnemyProjectilePaletteRowDefinitions
        SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyTileArtworkFormat.__StateRegister(__registry);                                // EnemyTileArtworkFormat
        SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyTileSourceDefinition.__StateRegister(__registry);                             // EnemyTileSourceDefinition
        // This run shows both rules at once. The singular EnemyTileSourceDefinition is a prefix of
        // the plural, so it leads. Upper-case 'D' sorts below lower-case 's', so both Definition
        // names precede EnemyTileSources.
        SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyTileSourceDefinitions.__StateRegister(__registry);                            // EnemyTileSourceDefinitions
        SuperMetroid.AssetExtraction.Enemies.Artwork.EnemyTileSources.__StateRegister(__registry);                                      // EnemyTileSources
        SuperMetroid.AssetExtraction.Enemies.Artwork.MagdollitePaletteCycle.__StateRegister(__registry);                                // MagdollitePaletteCycle
        SuperMetroid.AssetExtraction.Enemies.Artwork.MagdollitePaletteCycleFormat.__StateRegister(__registry);                          // MagdollitePaletteCycleFormat
        // PlacedCommonSpawner falls between the Magdollite and Spawned names by first letter, 'M'
        // < 'P' < 'S'.
        SuperMetroid.AssetExtraction.Enemies.Artwork.PlacedCommonSpawner.__StateRegister(__registry);                                   // PlacedCommonSpawner
        SuperMetroid.AssetExtraction.Enemies.Artwork.SpawnedObjectFrameDefinitions.__StateRegister(__registry);                         // SpawnedObjectFrameDefinitions
        // SpawnedObjects follows SpawnedObjectFrameDefinitions because, after 'SpawnedObject',
        // upper-case 'F' (0x46) is below lower-case 's' (0x73).
        SuperMetroid.AssetExtraction.Enemies.Artwork.SpawnedObjects.__StateRegister(__registry);                                        // SpawnedObjects
        SuperMetroid.AssetExtraction.Enemies.Artwork.WorkRobotPaletteCycle.__StateRegister(__registry);                                 // WorkRobotPaletteCycle
        SuperMetroid.AssetExtraction.Enemies.Artwork.WorkRobotPaletteCycleFormat.__StateRegister(__registry);                           // WorkRobotPaletteCycleFormat
        // WorkRobotPaletteDefinitions closes the Enemies.Artwork block because, after
        // 'WorkRobotPalette', the 'C' of Cycle is below 'D'. WorkRobotPaletteCycleFormat follows
        // WorkRobotPaletteCycle by the prefix rule.
        SuperMetroid.AssetExtraction.Enemies.Artwork.WorkRobotPaletteDefinitions.__StateRegister(__registry);                           // WorkRobotPaletteDefinitions
        // The Enemies.Corpses block has 7 types and must stay ahead of the Enemies types below to
        // keep the nested-namespace-first grouping.
        SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseRowPictures.__StateRegister(__registry);                                     // CorpseRowPictures
        SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseRowUpload.__StateRegister(__registry);                                       // CorpseRowUpload
        SuperMetroid.AssetExtraction.Enemies.Corpses.CorpseSheetDefinitions.__StateRegister(__registry);                                // CorpseSheetDefinitions
        SuperMetroid.AssetExtraction.Enemies.Corpses.DeadMonsterRowUploadDefinitions.__StateRegister(__registry);                       // DeadMonsterRowUploadDefinitions
        // DeadTorizoRowUploadDefinitions precedes DeadTourianCorpses because, after 'DeadTo', 'r'
        // (0x72) is below 'u' (0x75).
        SuperMetroid.AssetExtraction.Enemies.Corpses.DeadTorizoRowUploadDefinitions.__StateRegister(__registry);                        // DeadTorizoRowUploadDefinitions
        SuperMetroid.AssetExtraction.Enemies.Corpses.DeadTourianCorpses.__StateRegister(__registry);                                    // DeadTourianCorpses
        // RottingCorpseCells is the last Enemies.Corpses call; the next call starts the parent
        // Enemies group.
        SuperMetroid.AssetExtraction.Enemies.Corpses.RottingCorpseCells.__StateRegister(__registry);                                    // RottingCorpseCells
        // The Enemies block holds the last 26 types. Some names here, such as
        // ChozoAndTubeColorDocument and DachoraColorDocument, share a prefix with types in
        // Enemies.Artwork but sit in a different namespace. They are called by their full names
        // and sort within this block only.
        SuperMetroid.AssetExtraction.Enemies.AreaSourceArtwork.__StateRegister(__registry);                                             // AreaSourceArtwork
        // AreaSourceArtwork and BossSourceArtwork open the Enemies block by first letter.
        // BossSourceArtwork is an Enemies type and is unrelated by namespace to the Bosses block
        // above, despite the shared 'Boss' start.
        SuperMetroid.AssetExtraction.Enemies.BossSourceArtwork.__StateRegister(__registry);                                             // BossSourceArtwork
        SuperMetroid.AssetExtraction.Enemies.BrinstarRoomEnemyGraphicsSetDefinitions.__StateRegister(__registry);                       // BrinstarRoomEnemyGraphicsSetDefinitions
        SuperMetroid.AssetExtraction.Enemies.CeresRoomEnemyGraphicsSetDefinitions.__StateRegister(__registry);                          // CeresRoomEnemyGraphicsSetDefinitions
        SuperMetroid.AssetExtraction.Enemies.ChozoAndTubeColorDocument.__StateRegister(__registry);                                     // ChozoAndTubeColorDocument
        SuperMetroid.AssetExtraction.Enemies.ChozoAndTubeColorFile.__StateRegister(__registry);                                         // ChozoAndTubeColorFile
        // ComposedLook and CorpsePictureDocument fall between the Chozo and Crateria names because
        // 'Ch' < 'Co' < 'Cr'. ComposedLook comes ahead of CorpsePictureDocument because 'm' is
        // below 'r' at the third letter.
        SuperMetroid.AssetExtraction.Enemies.ComposedLook.__StateRegister(__registry);                                                  // ComposedLook
        SuperMetroid.AssetExtraction.Enemies.CorpsePictureDocument.__StateRegister(__registry);                                         // CorpsePictureDocument
        SuperMetroid.AssetExtraction.Enemies.CrateriaRoomEnemyGraphicsSetDefinitions.__StateRegister(__registry);                       // CrateriaRoomEnemyGraphicsSetDefinitions
        // CrocomireMeltDissolve leads the Crocomire run because, after 'CrocomireMelt', upper-case
        // 'D' (0x44) is below lower-case 'i' (0x69). So both MeltDissolve names precede every
        // Melting name.
        SuperMetroid.AssetExtraction.Enemies.CrocomireMeltDissolve.__StateRegister(__registry);                                         // CrocomireMeltDissolve
        SuperMetroid.AssetExtraction.Enemies.CrocomireMeltDissolveDefinitions.__StateRegister(__registry);                              // CrocomireMeltDissolveDefinitions
        SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingArtwork.__StateRegister(__registry);                                       // CrocomireMeltingArtwork
        SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingArtworkFormat.__StateRegister(__registry);                                 // CrocomireMeltingArtworkFormat
        SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingSourceDefinitions.__StateRegister(__registry);                             // CrocomireMeltingSourceDefinitions
        // CrocomireMeltingSources follows CrocomireMeltingSourceDefinitions for the same case
        // reason as the ArmCannon pair: 'D' (0x44) is below 's' (0x73).
        SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingSources.__StateRegister(__registry);                                       // CrocomireMeltingSources
        SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingTilemapCell.__StateRegister(__registry);                                   // CrocomireMeltingTilemapCell
        SuperMetroid.AssetExtraction.Enemies.CrocomireMeltingTilemapDocument.__StateRegister(__registry);                               // CrocomireMeltingTilemapDocument
        SuperMetroid.AssetExtraction.Enemies.Artwork.DachoraColorDocument.__StateRegister(__registry);                                          // DachoraColorDocument
        // DachoraColorFile comes after the Crocomire run because 'C' < 'D', and before the
        // Encounter names because 'D' < 'E'.
        SuperMetroid.AssetExtraction.Enemies.DachoraColorFile.__StateRegister(__registry);                                              // DachoraColorFile
        SuperMetroid.AssetExtraction.Enemies.EncounterArtworkDrawing.__StateRegister(__registry);                                       // EncounterArtworkDrawing
        SuperMetroid.AssetExtraction.Enemies.EncounterArtworkDrawingDefinitions.__StateRegister(__registry);                             // EncounterArtworkDrawingDefinitions
        // EncounterArtworkUpload follows the two EncounterArtworkDrawing names because 'D' is
        // below 'U'. EncounterCharacterPlacementDefinitions comes next because, after 'Encounter',
        // 'A' is below 'C'.
        SuperMetroid.AssetExtraction.Enemies.EncounterArtworkUpload.__StateRegister(__registry);                                        // EncounterArtworkUpload
        SuperMetroid.AssetExtraction.Enemies.EncounterCharacterPlacementDefinitions.__StateRegister(__registry);                        // EncounterCharacterPlacementDefinitions
        // EncounterLookCombination is the last call, so a new Enemies type that sorts after it
        // goes below this line and before the closing brace. A normal return means every call
        // above has run once, in the order written.
        SuperMetroid.AssetExtraction.Enemies.EncounterLookCombination.__StateRegister(__registry);                                      // EncounterLookCombination
    }
}

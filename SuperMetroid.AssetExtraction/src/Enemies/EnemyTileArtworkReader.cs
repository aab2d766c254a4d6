/*
 * Loads and checks the extracted enemy, boss and area artwork that an import step wrote to disk.
 * Open reads enemy-tiles.json from the install directory and rejects it unless its version, its
 * cartridge SHA-256, its entry counts, its key sets and each listed hash field match the built-in
 * definition tables; only then does it build a reader that holds the manifest. LoadForImport then
 * reads every PNG, JSON and palette file from a separate import-data folder, decodes each with its
 * format reader and packs the results into ImportEnemyArtwork in enemy, boss and area groups.
 * Decoding errors come back as InvalidDataException naming the file or folder, while file-system
 * errors pass through unchanged.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Bosses.Crocomire;
using SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Torizo;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Kraid;
using SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Phantoon;
using SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork;
using SuperMetroid.AssetExtraction.Bosses.SporeSpawn;
using SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Botwoon;
using SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Ridley;
using SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.AssetExtraction.Areas.Tourian.Artwork;
using SuperMetroid.AssetExtraction.World.Artwork;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

internal sealed partial class EnemyTileArtworkReader
{
    /// <summary>
    /// Manifest that has passed every check in Open. EnemySheets, GunshipLiftoff, TorizoSwaps,
    /// CeresEscapeTiles and MotherBrainSpecialSprites use it to find the pages they must load and
    /// to require that each page is listed.
    /// </summary>
    private readonly EnemyTileArtworkFiles.EnemyTileManifest manifest;
    /// <summary>
    /// Directory the manifest was read from. It appears only in error messages, and those messages
    /// name it even when the failing file sits under a different importData folder. The constructor
    /// is private, so an instance can be made only through Open, after every manifest check has
    /// passed.
    /// </summary>
    private readonly string importDirectory; private EnemyTileArtworkReader(
        EnemyTileArtworkFiles.EnemyTileManifest manifest,
        string importDirectory)
    {
        this.manifest = manifest;
        this.importDirectory = importDirectory;
    }

    /// <summary>
    /// Builds a reader only when the manifest matches this installation. Checks run in order: JSON
    /// parsing, scalar and count checks, key-set checks, definition-id validation, and finally the
    /// Kraid, Torizo and Ceres page key sets.
    /// </summary>
    internal static EnemyTileArtworkReader Open(string importDirectory)
    {
        // Null, empty or whitespace-only paths fail here with an ArgumentException, before any
        // file access.
        ArgumentException.ThrowIfNullOrWhiteSpace(importDirectory);
        // A missing manifest file makes File.ReadAllBytes throw an I/O exception, which the catch
        // below does not turn into InvalidDataException.
        var path = Path.Combine(importDirectory, "enemy-tiles.json");
        EnemyTileArtworkFiles.EnemyTileManifest manifest;
        try
        {
            // Deserialize returns null when the file holds the JSON literal null, and that case
            // becomes the "empty" error. An empty or malformed byte array instead raises
            // JsonException, which the catch handles.
            manifest = JsonSerializer.Deserialize<EnemyTileArtworkFiles.EnemyTileManifest>(
                File.ReadAllBytes(path),
                AssetExtractionJson.Info<EnemyTileArtworkFiles.EnemyTileManifest>(EnemyTileArtworkFiles.JsonOptions))
                       ?? throw new InvalidDataException("Enemy tile manifest is empty.");
        }
        catch (JsonException exception)
        {
            // Only JsonException is rewrapped here, with the manifest path added and the parser
            // error kept as the inner exception. The InvalidDataException raised for a null result
            // is not a JsonException, so it passes through this catch unchanged.
            throw new InvalidDataException(
                $"Invalid enemy tile manifest {path}.",
                exception);
        }
        // A single guard rejects any manifest that does not describe this installation. The
        // version must equal ManifestVersion. The cartridge digest is compared ordinally without
        // regard to case, so upper- and lower-case hex strings both match. Each dictionary must be
        // non-null and, where a definition table exists, hold exactly that table's count. Each
        // single hash string must be non-blank. Only presence is checked here; no hash is compared
        // with the contents of a file. KraidHeadsSha256 gets a null check only, because its keys
        // are compared further down.
        if (manifest.Version != EnemyTileArtworkFiles.ManifestVersion ||
            !string.Equals(manifest.SourceCartridgeSha256,
                EnemyTileArtworkFiles.SourceCartridgeSha256(importDirectory),
                StringComparison.OrdinalIgnoreCase) ||
            manifest.Entries is null ||
            manifest.Entries.Count !=
                EnemyTileSourceDefinitions.All.Count ||
            manifest.UnplacedEntries is null ||
            manifest.UnplacedEntries.Count !=
                EnemyTileSourceDefinitions.Unplaced.Count ||
            string.IsNullOrWhiteSpace(
                manifest.CrocomireFirstSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.CrocomireSecondSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.CrocomireFirstTilemapSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.CrocomireSecondTilemapSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.CrocomireSkeletonSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.EnemyCompositionsSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.EnemyProjectileCompositionsSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.EnemyExtendedCompositionsSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.EnemyFrameDisplaysSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.PhantoonBg2FramesSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.DraygonBg2FramesSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.CrocomireBg2FramesSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.MotherBrainBodyBg2FramesSha256) ||
            manifest.GunshipLiftoffSha256 is null ||
            manifest.GunshipLiftoffSha256.Count !=
                GunshipLiftoffTransferDefinitions.Frames.Length ||
            manifest.TorizoInstructionTilesSha256 is null ||
            manifest.TorizoInstructionTilesSha256.Count !=
                TorizoSwapArtworkDefinitions.All.Length ||
            manifest.CeresEscapeTilesSha256 is null ||
            manifest.CeresEscapeTilesSha256.Count !=
                CeresEscapeTileArtworkDefinitions.All.Length ||
            string.IsNullOrWhiteSpace(
                manifest.CeresEscapeOverlaySha256) ||
            string.IsNullOrWhiteSpace(
                manifest.MotherBrainCorpseSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.MotherBrainEscapeTextSha256) ||
            manifest.MotherBrainSpecialSpritesSha256 is null ||
            manifest.MotherBrainSpecialSpritesSha256.Count !=
                MotherBrainSpecialSpriteSheetDefinitions.All.Count ||
            string.IsNullOrWhiteSpace(manifest.KraidUpperSha256) ||
            string.IsNullOrWhiteSpace(manifest.KraidLowerSha256) ||
            manifest.KraidHeadsSha256 is null ||
            string.IsNullOrWhiteSpace(manifest.KraidRoomBackgroundSha256) ||
            string.IsNullOrWhiteSpace(manifest.KraidColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.KraidEyeColoursSha256) ||
            string.IsNullOrWhiteSpace(manifest.CeresDoorTilesSha256) ||
            string.IsNullOrWhiteSpace(manifest.CeresDoorColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.MagdollitePaletteCycleSha256) ||
            string.IsNullOrWhiteSpace(manifest.AuxiliaryColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.WorkRobotPaletteCycleSha256) ||
            string.IsNullOrWhiteSpace(manifest.CrocomireColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.DraygonColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.PhantoonColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.ChozoAndTubeColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.SporeSpawnColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.DachoraColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.BabyMetroidColorsSha256) ||
            string.IsNullOrWhiteSpace(
                manifest.BabyMetroidCutsceneColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.BotwoonColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.MotherBrainDeathColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.ZebetiteColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.NorfairRidleyColorsSha256) ||
            string.IsNullOrWhiteSpace(manifest.TourianStatueColorsSha256))
        {
            // A failure of any of the dozens of conditions above gives this one message, so
            // finding the cause means inspecting the manifest field by field.
            throw new InvalidDataException(
                $"Enemy tile manifest {path} does not describe this installation.");
        }

        // Sorting both sides by ordinal order and comparing them as sequences demands the same
        // keys, not just the same count. Manifest keys are unique dictionary keys, so two
        // definitions that map to one key string would also fail this test. Placed enemies are
        // keyed through EnemyDefinitionIdKeys and unplaced artwork through
        // UnplacedEnemyArtworkKeys.
        if (!manifest.Entries.Keys.Order(StringComparer.Ordinal)
                .SequenceEqual(EnemyTileSourceDefinitions.All
                    .Select(source => EnemyDefinitionIdKeys.Installed.Of(
                        source.DefinitionId))
                    .Order(StringComparer.Ordinal)) ||
            !manifest.UnplacedEntries.Keys.Order(StringComparer.Ordinal)
                .SequenceEqual(EnemyTileSourceDefinitions.Unplaced
                    .Select(UnplacedEnemyArtworkKeys.Installed.Of)
                    .Order(StringComparer.Ordinal)))
        {
            // The count checks above already passed, so reaching this throw means a key was
            // renamed or swapped for another, not dropped.
            throw new InvalidDataException(
                "Enemy tile manifest omits or substitutes a retail graphics definition.");
        }

        // Passes the header pointer of each placed definition, followed by the header word of each
        // unplaced artwork, to ValidateDefinitionIds. It runs before any artwork file is read, so
        // a failure here stops loading early.
        EnemyTileArtworkFiles.ValidateDefinitionIds(
            EnemyTileSourceDefinitions.All
                .Select(source => EnemyDefinitionIds.HeaderPointer(
                    source.DefinitionId))
                .Concat(EnemyTileSourceDefinitions.Unplaced.Select(artwork =>
                    EnemyHeaderWords.UnplacedArtworkHeaders.Word(artwork))));
        // Set equality ignores order and duplicates, so a repeated ImportKey in HeadsByMouthStage
        // would not change the result. No count check on this map exists elsewhere, which makes
        // this the only check on its contents.
        if (!manifest.KraidHeadsSha256.Keys.ToHashSet(StringComparer.Ordinal)
                .SetEquals(KraidHeadTilemapFormat.HeadsByMouthStage
                    .Select(KraidHeadTilemapFormat.ImportKey)))
            throw new InvalidDataException(
                "Enemy tile manifest omits or substitutes a Kraid head frame.");
        // Same sorted-sequence comparison as the enemy keys, against the FileName of each Torizo
        // page definition, so both a missing page and an extra page fail.
        if (!manifest.TorizoInstructionTilesSha256.Keys.Order(StringComparer.Ordinal)
                .SequenceEqual(TorizoSwapArtworkDefinitions.All
                    .Select(page => page.FileName).Order(StringComparer.Ordinal)))
            throw new InvalidDataException("Enemy tile manifest omits or substitutes a Torizo instruction tile page.");
        // Ceres escape pages get the same key check by FileName. Their loader later depends on
        // every definition's file name being present as a key.
        if (!manifest.CeresEscapeTilesSha256.Keys.Order(StringComparer.Ordinal)
                .SequenceEqual(CeresEscapeTileArtworkDefinitions.All
                    .Select(page => page.FileName).Order(StringComparer.Ordinal)))
            throw new InvalidDataException("Enemy tile manifest omits or substitutes a Ceres escape tile page.");
        // The manifest stays referenced for the reader's lifetime and is never reloaded.
        return new EnemyTileArtworkReader(manifest, importDirectory);
    }

    /// <summary>
    /// Reads every artwork group from importData. It must be called on a reader returned by Open,
    /// because several loaders depend on that manifest's checked key sets. Every file is read and
    /// decoded before any result object is built, so the first failure throws and nothing partial
    /// is returned. Reordering the calls changes only which error surfaces first when several files
    /// are bad.
    /// </summary>
    internal ImportEnemyArtwork LoadForImport(string importData)
    {
        // importData is checked on its own, since it can differ from the directory Open validated.
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        // Placed and unplaced enemy sheets with palettes, compositions, the gunship liftoff pages
        // and several palette catalogs, all collected into one EnemyTileArtworkParts.
        var enemySheets = EnemySheets(importData);
        var crocomire = CrocomireMelting(importData);
        var crocomireSkeleton = CrocomireSkeleton(importData);
        var phantoon = PhantoonBg2Frames(importData);
        var draygon = DraygonBg2Frames(importData);
        var crocomireBg2 = CrocomireBg2Frames(importData);
        var motherBrainBody = MotherBrainBodyBg2Frames(importData);
        var torizo = TorizoSwaps(importData);
        var ceres = CeresEscapeTiles(importData);
        var ceresOverlays = CeresEscapeOverlayTilemaps(importData);
        var corpse = MotherBrainCorpse(importData);
        var escapeText = MotherBrainEscapeText(importData);
        var motherBrainSprites = MotherBrainSpecialSprites(importData);
        var kraid = KraidBackground(importData);
        var kraidColors = KraidColors(importData);
        var ceresDoor = CeresDoor(importData);
        var crocomireColors = CrocomireColors(importData);
        var draygonColors = DraygonColors(importData);
        var phantoonColors = PhantoonColors(importData);
        var sporeSpawnColors = SporeSpawnColors(importData);
        var babyMetroidColors = BabyMetroidColors(importData);
        var cutsceneBabyColors = BabyMetroidCutsceneColors(importData);
        var botwoonColors = BotwoonColors(importData);
        var motherBrainDeathColors = MotherBrainDeathColors(importData);
        var zebetiteColors = ZebetiteColors(importData);
        var norfairRidleyColors = NorfairRidleyColors(importData);
        var tourianStatue = TourianStatueColors(importData);
        // Results are grouped by who uses them. Enemy sheets go through FromInstalledArtwork, boss
        // material goes into BossSourceArtwork, and Ceres and Tourian material goes into
        // AreaSourceArtwork.
        return new ImportEnemyArtwork(
            EnemyTileSourceArtwork.FromInstalledArtwork(enemySheets),
            new BossSourceArtwork
            {
                CrocomireMelting = crocomire,
                CrocomireSkeleton = crocomireSkeleton,
                CrocomireBg2Frames = crocomireBg2,
                CrocomireColors = crocomireColors,
                TorizoSwaps = torizo,
                PhantoonBg2Frames = phantoon,
                PhantoonColors = phantoonColors,
                DraygonBg2Frames = draygon,
                DraygonColors = draygonColors,
                KraidBackground = kraid,
                KraidColors = kraidColors,
                MotherBrainBodyBg2Frames = motherBrainBody,
                MotherBrainCorpse = corpse,
                MotherBrainEscapeText = escapeText,
                MotherBrainSpecialSprites = motherBrainSprites,
                MotherBrainDeathColors = motherBrainDeathColors,
                BabyMetroidCutsceneColors = cutsceneBabyColors,
                BabyMetroidColors = babyMetroidColors,
                ZebetiteColors = zebetiteColors,
                SporeSpawnColors = sporeSpawnColors,
                BotwoonColors = botwoonColors,
                NorfairRidleyColors = norfairRidleyColors,
            },
            new AreaSourceArtwork
            {
                CeresDoor = ceresDoor,
                CeresEscapeTiles = ceres,
                CeresEscapeOverlayTilemaps = ceresOverlays,
                TourianStatueColors = tourianStatue,
            });
    }

    /// <summary>
    /// Builds the enemy part of the import in one pass over each manifest dictionary. Each key is
    /// parsed back to its definition, its byte count is checked against the retail table, and its
    /// tile PNG and palette are read from the same file stem.
    /// </summary>
    private EnemyTileArtworkParts EnemySheets(string importData)
    {
        // Keyed by the parsed definition rather than by the manifest string. Dictionary.Add throws
        // if two manifest keys parse to the same definition.
        var sheets = new Dictionary<EnemyDefinitionId,
            RoomCharacterAtlas>();
        var palettes = new Dictionary<EnemyDefinitionId, EnemyPaletteSheet>();
        var unplacedSheets = new Dictionary<UnplacedEnemyArtwork, RoomCharacterAtlas>();
        var unplacedPalettes = new Dictionary<UnplacedEnemyArtwork, EnemyPaletteSheet>();
        // Iteration follows the manifest's own order; Open already proved its key set matches
        // EnemyTileSourceDefinitions.All.
        foreach (var (key, entry) in manifest.Entries)
        {
            // A key that passed Open's set comparison should parse. This check also gives a clear
            // error if the two key mappings ever disagree.
            if (!EnemyDefinitionIdKeys.Installed.TryParse(key, out var definition))
            {
                throw new InvalidDataException(
                    $"Enemy tile manifest keys '{key}', which names no enemy.");
            }
            // The manifest's NativeByteCount must equal the table value for this definition, and
            // the same value is then passed to the PNG decoder as the expected atlas size.
            RequireRetailSize(entry, EnemyTileSetDefinitions.ByteCounts[definition],
                key);
            // One stem serves both the tile PNG and the palette file, so the two files for a
            // definition are always looked up under matching names.
            var stem =
                EnemyTileArtworkFiles.SheetStem(definition);
            sheets.Add(definition, TilePage(importData, stem,
                entry.NativeByteCount));
            palettes.Add(definition,
                Colours(importData, stem));
        }
        // Unplaced artwork follows the same path, with its own key parser, byte-count table and
        // result dictionaries.
        foreach (var (key, entry) in manifest.UnplacedEntries)
        {
            if (!UnplacedEnemyArtworkKeys.Installed.TryParse(key, out var artwork))
            {
                throw new InvalidDataException(
                    $"Enemy tile manifest keys '{key}', which names no artwork a graphics set loads for no enemy.");
            }
            RequireRetailSize(entry, EnemyTileSetDefinitions.UnplacedByteCounts[artwork],
                key);
            var stem =
                EnemyTileArtworkFiles.SheetStem(artwork);
            unplacedSheets.Add(artwork, TilePage(importData, stem,
                entry.NativeByteCount));
            unplacedPalettes.Add(artwork, Colours(importData, stem));
        }
        // Checks the parsed results rather than the manifest strings. SetEquals catches an artwork
        // that was parsed into the wrong value, and the count comparison catches a definition list
        // that repeats an entry.
        if (!unplacedSheets.Keys.ToHashSet().SetEquals(
                EnemyTileSourceDefinitions.Unplaced) ||
            unplacedSheets.Count != EnemyTileSourceDefinitions.Unplaced.Count)
        {
            throw new InvalidDataException(
                "Enemy tile manifest omits or substitutes artwork a graphics set loads for no enemy.");
        }
        // The placed and unplaced maps built above are combined with catalogs read from single
        // shared files. Each of those reads can throw its own InvalidDataException after the loops
        // have finished.
        return new EnemyTileArtworkParts
        {
            Sheets = sheets,
            Palettes = palettes,
            UnplacedSheets = unplacedSheets,
            UnplacedPalettes = unplacedPalettes,
            Spritemaps = Spritemaps(importData),
            ExtendedFrames = ExtendedFrames(importData),
            GunshipLiftoff = GunshipLiftoff(importData),
            ProjectileSpritemaps = ProjectileSpritemaps(importData),
            MagdollitePaletteCycle = MagdollitePaletteCycle(importData),
            WorkRobotPaletteCycle = WorkRobotPaletteCycle(importData),
            ChozoAndTubeColors = ChozoAndTubeColors(importData),
            DachoraColors = DachoraColors(importData),
            AuxiliaryColors = AuxiliaryColors(importData),
        };
    }

    /// <summary>
    /// Throws when the manifest's byte count differs from the expected retail value, then has
    /// RoomCharacterAtlasFormat apply its own tile-count check to that same count. The order
    /// matters: the retail comparison runs first, so its message is the one reported for a plain
    /// size mismatch.
    /// </summary>
    private static void RequireRetailSize(
        EnemyTileArtworkFiles.EnemyTileFileEntry entry,
        int byteCount,
        string key)
    {
        if (entry.NativeByteCount != byteCount)
        {
            throw new InvalidDataException(
                $"Enemy tile manifest entry '{key}' tile size differs from retail.");
        }
        RoomCharacterAtlasFormat.ValidateTileCount(entry.NativeByteCount);
    }

    /// <summary>
    /// Decodes one enemy tile PNG and requires the atlas to match byteCount. Only
    /// InvalidDataException from the decoder is rewrapped with the full path; a missing file raises
    /// the usual file-system exception.
    /// </summary>
    private static RoomCharacterAtlas TilePage(string importData, string stem,
        int byteCount)
    {
        var path = Path.Combine(importData,
            EnemyTileArtworkFiles.FileName(stem));
        try
        {
            // The whole file is buffered and handed over as a read-only MemoryStream, so the
            // decoder cannot write back into the byte array.
            return RoomCharacterAtlasPng.Read(
                new MemoryStream(File.ReadAllBytes(path), writable: false),
                byteCount);
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid enemy tile PNG {path}: {exception.Message}",
                exception);
        }
    }

    /// <summary>
    /// Reads the palette file for a stem through EnemyPaletteSheetFile. Error handling matches
    /// TilePage: decoding errors gain the path, I/O errors do not.
    /// </summary>
    private static EnemyPaletteSheet Colours(string importData, string stem)
    {
        var path = Path.Combine(importData, EnemyTileArtworkFiles.PaletteFileName(stem));
        try
        {
            return EnemyPaletteSheetFile.Read(
                new MemoryStream(File.ReadAllBytes(path), writable: false));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid enemy palette {path}: {exception.Message}", exception);
        }
    }

    /// <summary>
    /// All four files are read before the try block, so a missing file escapes as a file-system
    /// error. Only decoding errors from the two atlases or the two tilemaps are rewrapped. The
    /// fixed counts 3616 and 4128 are the sizes the flesh and bare-skull atlases must have.
    /// </summary>
    internal CrocomireMeltingArtwork CrocomireMelting(string importData)
    {
        var fleshPng = ReadImportData(importData, CrocomireMeltingArtworkFormat.FleshFileName);
        var skullPng = ReadImportData(importData, CrocomireMeltingArtworkFormat.BareSkullFileName);
        var fleshTilemap = ReadImportData(importData, CrocomireMeltingArtworkFormat.FleshTilemapFileName);
        var skullTilemap = ReadImportData(importData, CrocomireMeltingArtworkFormat.BareSkullTilemapFileName);
        try
        {
            // The flesh and skull atlases are decoded first and then passed to Load together with
            // their raw tilemap streams, which Load reads itself.
            return CrocomireMeltingArtwork.Load(
                RoomCharacterAtlasPng.Read(new MemoryStream(fleshPng, writable: false), 3616),
                RoomCharacterAtlasPng.Read(new MemoryStream(skullPng, writable: false), 4128),
                new MemoryStream(fleshTilemap, writable: false),
                new MemoryStream(skullTilemap, writable: false));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid Crocomire melt artwork in {importDirectory}: {exception.Message}", exception);
        }
    }

    /// <summary>
    /// Reads the skeleton tiles as a single atlas that must hold 3072 bytes, then has
    /// CrocomireSkeletonArtwork.Load build the artwork from it.
    /// </summary>
    internal CrocomireSkeletonArtwork CrocomireSkeleton(string importData)
    {
        var png = ReadImportData(importData, "crocomire-skeleton-tiles.png");
        try
        {
            return CrocomireSkeletonArtwork.Load(RoomCharacterAtlasPng.Read(
                new MemoryStream(png, writable: false),
                3072));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid Crocomire skeleton artwork in {importDirectory}: {exception.Message}",
                exception);
        }
    }

    /// <summary>
    /// Static, because it depends only on importData. Compositions are parsed first, then
    /// RequireSameBankDisplayBindings checks the parsed catalog and returns it, so an error from
    /// either step gets the same message naming importData.
    /// </summary>
    internal static EnemySpritemapCatalog Spritemaps(string importData)
    {
        try
        {
            return EnemyFrameCartridgeLookup.RequireSameBankDisplayBindings(
                EnemySpritemapDocuments.Load(
                    new MemoryStream(ReadImportData(importData,
                            "enemy-compositions.json"),
                        writable: false)));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid extracted enemy compositions in {importData}: " +
                exception.Message,
                exception);
        }
    }

    /// <summary>
    /// Unlike most loaders here, the wrapping message leaves out the folder and the inner message.
    /// The details survive only in the inner exception.
    /// </summary>
    internal static EnemyProjectileSpritemapCatalog ProjectileSpritemaps(
        string importData)
    {
        try
        {
            return EnemyProjectileSpritemapDocuments.Load(
                new MemoryStream(ReadImportData(importData, "enemy-projectile-compositions.json"),
                    writable: false));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                "Invalid extracted enemy-projectile compositions.", exception);
        }
    }

    /// <summary>
    /// Reads extended compositions from enemy-walking-pirate-compositions.json and returns them as
    /// an EnemyExtendedFrameCatalog.
    /// </summary>
    internal static EnemyExtendedFrameCatalog ExtendedFrames(string importData)
    {
        try
        {
            return EnemyExtendedFrameDocuments.Load(new MemoryStream(
                ReadImportData(importData, "enemy-walking-pirate-compositions.json"),
                writable: false));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid extracted extended enemy compositions in {importData}: " +
                exception.Message,
                exception);
        }
    }

    /// <summary>
    /// The BG2 frame loaders for Phantoon, Draygon, Crocomire and Mother Brain's body share one
    /// pattern. Each reads a JSON file, lets the catalog's Load parse it, and adds importDirectory
    /// to decoding errors.
    /// </summary>
    internal PhantoonBg2FrameCatalog PhantoonBg2Frames(string importData)
    {
        try
        {
            return PhantoonBg2FrameCatalog.Load(new MemoryStream(
                ReadImportData(importData, "phantoon-bg2-frames.json"),
                writable: false));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid Phantoon BG2 frames in {importDirectory}: {exception.Message}",
                exception);
        }
    }

    internal DraygonBg2FrameCatalog DraygonBg2Frames(string importData)
    {
        try
        {
            return DraygonBg2FrameCatalog.Load(new MemoryStream(
                ReadImportData(importData, "draygon-bg2-frames.json"), writable: false));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid Draygon BG2 frames in {importDirectory}: {exception.Message}", exception);
        }
    }

    internal CrocomireBg2FrameCatalog CrocomireBg2Frames(string importData)
    {
        try
        {
            return CrocomireBg2FrameCatalog.Load(new MemoryStream(
                ReadImportData(importData, "crocomire-bg2-frames.json"), writable: false));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid Crocomire BG2 frames in {importDirectory}: {exception.Message}", exception);
        }
    }

    internal MotherBrainBodyBg2FrameCatalog MotherBrainBodyBg2Frames(string importData)
    {
        try
        {
            return MotherBrainBodyBg2FrameCatalog.Load(new MemoryStream(
                ReadImportData(importData,
                    "mother-brain-body-bg2-frames.json"),
                writable: false));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid Mother Brain body BG2 frames in {importDirectory}: {exception.Message}",
                exception);
        }
    }

    /// <summary>
    /// Requires that every index from 0 to Frames.Length − 1 has a non-blank hash entry, then
    /// decodes that frame's PNG as an atlas that must hold 1024 bytes. With N frames, the manifest
    /// keys must be the integers 0 through N − 1; Open checked only the count.
    /// </summary>
    internal GunshipLiftoffArtworkCatalog GunshipLiftoff(string importData)
    {
        var sheets = new Dictionary<InstalledArtworkId, RoomCharacterAtlas>();
        for (var index = 0; index < GunshipLiftoffTransferDefinitions.Frames.Length; index++)
        {
            // A missing index fails before its file is read, so the error names the frame number
            // rather than a file.
            if (!manifest.GunshipLiftoffSha256.TryGetValue(index, out var sha256) ||
                string.IsNullOrWhiteSpace(sha256))
                throw new InvalidDataException(
                    $"Enemy tile manifest omits gunship takeoff frame {index}.");
            // The file name comes from the index, so frame files are located by position and not
            // by manifest key.
            var fileName = EnemyTileArtworkFormat.GunshipLiftoffFileName(index);
            var png = ReadImportData(importData, fileName);
            try
            {
                // The sheet is stored under the frame's Asset id using the indexer, so if two
                // frames shared an Asset the later frame would replace the earlier one rather than
                // throw.
                sheets[GunshipLiftoffTransferDefinitions.Frames[index].Asset] =
                    RoomCharacterAtlasPng.Read(new MemoryStream(png, writable: false), 1024);
            }
            catch (InvalidDataException exception)
            {
                throw new InvalidDataException(
                    $"Invalid gunship takeoff PNG {fileName}: {exception.Message}",
                    exception);
            }
        }
        return new GunshipLiftoffArtworkCatalog(sheets);
    }

    /// <summary>
    /// Loads each Torizo instruction tile page listed in the definitions. The page must have a
    /// non-blank hash in the manifest, and its PNG must match that page's ByteCount.
    /// </summary>
    internal TorizoSwapArtwork TorizoSwaps(string importData)
    {
        var pages = new Dictionary<TorizoTilePage, RoomCharacterAtlas>();
        foreach (var page in TorizoSwapArtworkDefinitions.All)
        {
            if (!manifest.TorizoInstructionTilesSha256.TryGetValue(page.FileName, out var sha256) ||
                string.IsNullOrWhiteSpace(sha256))
                throw new InvalidDataException("Enemy tile manifest omits Torizo page " + page.FileName + ".");
            var png = ReadImportData(importData, page.FileName);
            // Stored by page enum using the indexer, so a repeated Page value in the definitions
            // would keep only the last atlas.
            try { pages[page.Page] = RoomCharacterAtlasPng.Read(new MemoryStream(png, writable: false), page.ByteCount); }
            catch (InvalidDataException exception) { throw new InvalidDataException("Invalid Torizo instruction PNG " + page.FileName + ": " + exception.Message, exception); }
        }
        return new TorizoSwapArtwork(pages);
    }

    /// <summary>
    /// Same pattern as the Torizo pages, keyed by the TileSheetDefinition itself, so two
    /// definitions with the same file name stay separate entries as long as they are not equal
    /// definitions.
    /// </summary>
    internal CeresEscapeTileArtwork CeresEscapeTiles(string importData)
    {
        var pages = new Dictionary<TileSheetDefinition, RoomCharacterAtlas>();
        foreach (var page in CeresEscapeTileArtworkDefinitions.All)
        {
            if (!manifest.CeresEscapeTilesSha256.TryGetValue(page.FileName, out var sha256) ||
                string.IsNullOrWhiteSpace(sha256))
                throw new InvalidDataException("Enemy tile manifest omits Ceres escape page " + page.FileName + ".");
            var png = ReadImportData(importData, page.FileName);
            try { pages[page] = RoomCharacterAtlasPng.Read(new MemoryStream(png, writable: false), page.ByteCount); }
            catch (InvalidDataException exception) { throw new InvalidDataException("Invalid Ceres escape PNG " + page.FileName + ": " + exception.Message, exception); }
        }
        return new CeresEscapeTileArtwork(pages);
    }

    /// <summary>
    /// The rewrapped error carries no file or folder name; the details are in the inner exception.
    /// </summary>
    internal static CeresEscapeOverlays CeresEscapeOverlayTilemaps(string importData)
    {
        try { return CeresEscapeOverlays.Load(new MemoryStream(ReadImportData(importData, "ceres-escape-overlay-tilemaps.json"), writable: false)); }
        catch (InvalidDataException exception) { throw new InvalidDataException("Invalid extracted Ceres escape overlay layouts.", exception); }
    }

    /// <summary>
    /// The corpse tiles must decode to exactly 3072 bytes. This loader takes no manifest entry and
    /// no instance state, only the file under importData.
    /// </summary>
    internal static RoomCharacterAtlas MotherBrainCorpse(string importData)
    {
        var png = ReadImportData(importData,
            "mother-brain-corpse-tiles.png");
        try
        {
            return RoomCharacterAtlasPng.Read(
                new MemoryStream(png, writable: false),
                3072);
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                "Invalid Mother Brain corpse PNG " +
                "mother-brain-corpse-tiles.png" + ": " +
                exception.Message,
                exception);
        }
    }

    /// <summary>
    /// Same shape as the corpse loader, with the escape-text atlas required to hold 2304 bytes.
    /// </summary>
    internal static RoomCharacterAtlas MotherBrainEscapeText(
        string importData)
    {
        var png = ReadImportData(importData,
            "mother-brain-escape-text-tiles.png");
        try
        {
            return RoomCharacterAtlasPng.Read(
                new MemoryStream(png, writable: false),
                2304);
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                "Invalid Mother Brain escape-text PNG " +
                "mother-brain-escape-text-tiles.png" + ": " +
                exception.Message,
                exception);
        }
    }

    /// <summary>
    /// For each special sprite definition, requires a non-blank hash keyed by file name, then
    /// decodes the PNG to that definition's ByteCount. Unlike the Gunship and Torizo loaders, it
    /// reads the file inside the try. A missing file is still an I/O exception, though, so the
    /// catch does not see it.
    /// </summary>
    internal MotherBrainSpecialSpriteArtworkCatalog MotherBrainSpecialSprites(
        string importData)
    {
        var sheets =
            new Dictionary<MotherBrainSpriteSheet, RoomCharacterAtlas>();
        foreach (var definition in
            MotherBrainSpecialSpriteSheetDefinitions.All)
        {
            if (!manifest.MotherBrainSpecialSpritesSha256.TryGetValue(
                    definition.FileName, out var sha256) ||
                string.IsNullOrWhiteSpace(sha256))
            {
                throw new InvalidDataException(
                    "Enemy tile manifest omits " + definition.FileName + ".");
            }
            try
            {
                var png = ReadImportData(importData, definition.FileName);
                // Add throws if two definitions name the same Sheet, rather than silently
                // overwriting one of them.
                sheets.Add(
                    definition.Sheet,
                    RoomCharacterAtlasPng.Read(new MemoryStream(png, writable: false),
                        definition.ByteCount));
            }
            catch (InvalidDataException exception)
            {
                throw new InvalidDataException(
                    "Invalid Mother Brain sprite PNG " + definition.FileName +
                    ": " + exception.Message,
                    exception);
            }
        }
        return new MotherBrainSpecialSpriteArtworkCatalog(sheets);
    }

    /// <summary>
    /// Assembles Kraid's background from four kinds of source: upper and lower BG2 tilemaps, one
    /// head tilemap per mouth stage, and a room-background atlas that must hold 512 bytes. Each
    /// part has its own error message naming the file that failed.
    /// </summary>
    internal static KraidBackgroundArtwork KraidBackground(
        string importData)
    {
        var upper = LoadKraidTilemap(importData,
            KraidBackgroundArtworkFormat.UpperFileName);
        var lower = LoadKraidTilemap(importData,
            KraidBackgroundArtworkFormat.LowerFileName);
        var heads = new Dictionary<KraidHeadFrame, KraidHeadTilemapAtlas>();
        // The head file names come from the same ImportKey values that Open compared against the
        // manifest's KraidHeadsSha256 keys, so the files read here match the frames the manifest
        // listed.
        foreach (var frame in KraidHeadTilemapFormat.HeadsByMouthStage)
        {
            var stem = KraidBackgroundArtworkFormat.HeadFileName(
                KraidHeadTilemapFormat.ImportKey(frame));
            var bytes = ReadImportData(importData, stem);
            try
            {
                heads.Add(frame,
                    KraidHeadTilemapAtlas.Load(
                        new MemoryStream(bytes, writable: false)));
            }
            catch (InvalidDataException exception)
            {
                throw new InvalidDataException(
                    $"Invalid Kraid head tilemap {stem}: {exception.Message}",
                    exception);
            }
        }
        // The room background is read last, so bad head data is reported before any problem with
        // this file.
        var roomBytes = ReadImportData(importData, KraidBackgroundArtworkFormat.RoomBackgroundFileName);
        RoomCharacterAtlas roomBackground;
        try
        {
            roomBackground = RoomCharacterAtlasPng.Read(
                new MemoryStream(roomBytes, writable: false),
                512);
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid Kraid room-background PNG {KraidBackgroundArtworkFormat.RoomBackgroundFileName}: {exception.Message}",
                exception);
        }
        return new KraidBackgroundArtwork(upper, lower, heads, roomBackground);
    }

    /// <summary>
    /// Kraid's colors are parsed by KraidColorFile; the error message names the fixed file name
    /// rather than a folder.
    /// </summary>
    internal static KraidColorCatalog KraidColors(string importData)
    {
        try
        {
            return KraidColorFile.Read(new MemoryStream(
                ReadImportData(importData, "kraid-colors.json"),
                writable: false));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid Kraid color file kraid-colors.json: {exception.Message}",
                exception);
        }
    }

    /// <summary>
    /// CeresDoorVisualFiles.Load receives both raw byte arrays, the tile PNG and the colors JSON,
    /// and decodes them itself. A decoding error in either one gives the same generic message.
    /// </summary>
    internal static CeresDoorSourceArtwork CeresDoor(
        string importData)
    {
        try
        {
            return CeresDoorVisualFiles.Load(ReadImportData(importData,
                    "ceres-door-tiles.png"),
                ReadImportData(importData,
                    "ceres-door-colors.json"));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                "Invalid installed Ceres-door visuals.", exception);
        }
    }

    /// <summary>
    /// Each palette-cycle and color-catalog loader below is one ReadColors call. The call supplies
    /// the file name, the label used in error messages and the format's Read method, so adding a
    /// catalog needs only a new wrapper of this form.
    /// </summary>
    internal MagdollitePaletteCycle MagdollitePaletteCycle(
        string importData) => ReadColors(importData,
        "magdollite-palette-cycle.json",
        "Magdollite palette cycle",
        MagdollitePaletteCycleFile.Read);

    internal WorkRobotPaletteCycle WorkRobotPaletteCycle(string importData) =>
        ReadColors(importData, "work-robot-palette-cycle.json",
            "Work Robot palette cycle", WorkRobotPaletteCycleFile.Read);

    internal CrocomireColorCatalog CrocomireColors(string importData) =>
        ReadColors(importData, "crocomire-colors.json",
            "Crocomire colors", CrocomireColorFile.Read);

    internal DraygonColorCatalog DraygonColors(string importData) =>
        ReadColors(importData, "draygon-colors.json",
            "Draygon colors", DraygonColorFile.Read);

    internal PhantoonColorCatalog PhantoonColors(string importData) =>
        ReadColors(importData, "phantoon-colors.json",
            "Phantoon colors", PhantoonColorFile.Read);

    internal ChozoAndTubeColorCatalog ChozoAndTubeColors(string importData) =>
        ReadColors(importData, "chozo-and-tube-colors.json",
            "Chozo/tube colors", ChozoAndTubeColorFile.Read);

    internal SporeSpawnColorCatalog SporeSpawnColors(string importData) =>
        ReadColors(importData, "spore-spawn-colors.json",
            "Spore Spawn colors", SporeSpawnColorFile.Read);

    internal DachoraColorCatalog DachoraColors(
        string importData) => ReadColors(importData,
        "dachora-colors.json",
        "Dachora colors", DachoraColorFile.Read);

    internal BabyMetroidColorCatalog BabyMetroidColors(string importData) =>
        ReadColors(importData, "shitroid-colors.json",
            "Shitroid colors", BabyMetroidColorFile.Read);
    internal BabyMetroidCutsceneColorCatalog BabyMetroidCutsceneColors(
        string importData) => ReadColors(importData,
        "baby-metroid-cutscene-colors.json",
        "cutscene Baby colors", BabyMetroidCutsceneColorFile.Read);
    internal BotwoonColorCatalog BotwoonColors(string importData) => ReadColors(
        importData,
        "botwoon-colors.json",
        "Botwoon colors",
        BotwoonColorFile.Read);

    internal MotherBrainDeathColorCatalog MotherBrainDeathColors(
        string importData) => ReadColors(
        importData,
        "mother-brain-death-colors.json",
        "Mother Brain death colors",
        MotherBrainDeathColorFile.Read);

    internal ZebetiteColorCatalog ZebetiteColors(
        string importData) => ReadColors(
        importData,
        "zebetite-colors.json",
        "Zebetite colors",
        ZebetiteColorFile.Read);

    internal NorfairRidleyColorCatalog NorfairRidleyColors(string importData) =>
        ReadColors(importData, "norfair-ridley-colors.json", "Norfair Ridley colors", NorfairRidleyColorFile.Read);
    internal TourianStatuePalettes TourianStatueColors(string importData) =>
        ReadColors(importData, "tourian-statue-colors.json",
            "Tourian statue colors", TourianStatueColorFile.Read);

    /// <summary>
    /// Static, and it does not go through ReadColors, so any InvalidDataException from
    /// EnemyAuxiliaryColorFiles.Read reaches the caller without the file or folder name added.
    /// </summary>
    internal static EnemyAuxiliaryColorCatalog AuxiliaryColors(
        string importData) => EnemyAuxiliaryColorFiles.Read(new MemoryStream(
        ReadImportData(importData, "enemy-auxiliary-colors.json"), writable: false));

    /// <summary>
    /// Shared reader for JSON color files. It buffers the file, passes a read-only stream to the
    /// supplied parser and returns the parser's result. It is an instance method only because the
    /// error message quotes importDirectory; the colors argument is just the label placed in that
    /// message.
    /// </summary>
    private T ReadColors<T>(string importData, string fileName, string colors,
        Func<MemoryStream, T> read)
    {
        try
        {
            // The file read happens inside the try, but it raises I/O exceptions, not
            // InvalidDataException, so a missing file still escapes unwrapped.
            var bytes = ReadImportData(importData, fileName);
            return read(new MemoryStream(bytes, writable: false));
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid {colors} in {importDirectory}: {exception.Message}", exception);
        }
    }

    /// <summary>
    /// Loads one of Kraid's upper or lower BG2 tilemaps, requiring the atlas to hold 4096 bytes,
    /// and names the file in any decoding error.
    /// </summary>
    private static RoomBackgroundTilemapAtlas LoadKraidTilemap(
        string importData, string fileName)
    {
        var bytes = ReadImportData(importData, fileName);
        try
        {
            return RoomBackgroundTilemapAtlas.Load(new MemoryStream(bytes, writable: false),
                4096);
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException(
                $"Invalid Kraid BG2 tilemap {fileName}: {exception.Message}",
                exception);
        }
    }

    /// <summary>
    /// Every artwork path is importData joined with a fixed or derived file name. The whole file is
    /// read into memory, and a missing file raises the standard file-system exception.
    /// </summary>
    private static byte[] ReadImportData(string importData, string fileName) =>
        File.ReadAllBytes(Path.Combine(importData, fileName));
}

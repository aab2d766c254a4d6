/*
 * Pulls map, pause, HUD, menu, intro, ending, title, effect and colour data out of the cartridge
 * address space and writes each piece as its own file, which is either JSON or a PNG. Every write
 * opens the file with CreateNew and then adds the SHA-256 of the written bytes to one shared
 * dictionary, keyed by file name. That dictionary becomes the manifest, which is written last. A
 * few outputs are built from bytes produced earlier in the same run, so the order of steps
 * matters: map palettes and the title palette feed the scene colours, and the HUD artwork is read
 * back to build the HUD layout.
 */
using System.Security.Cryptography;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Areas.Escape;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.AssetExtraction.AssetExtractionJson;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

public static partial class MapPresentationExtractor
{
    /// <summary>
    /// Used only for the manifest, so its property names come out in camelCase, unlike the
    /// reveal-mask file.
    /// </summary>
    private static readonly JsonSerializerOptions CamelCaseIndentedJson = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        WriteIndented = true
    };

    /// <summary>
    /// Used only for the station reveal file. It indents the output but applies no naming policy.
    /// </summary>
    private static readonly JsonSerializerOptions IndentedJson = new() { WriteIndented = true };

    /// <summary>
    /// The caller supplies sourceCartridgeSha256, and it is copied into the manifest unchanged.
    /// Cancellation is checked only at the start of each area in the map loop, so every step after
    /// that loop runs to the end once it has started.
    /// </summary>
    public static void Extract(
        ISnesAddressSpace bus,
        string directory,
        string sourceCartridgeSha256,
        CancellationToken cancellationToken = default)
    {
        // Creating the directories is a no-op if they already exist. Both must exist before any
        // write, because PathOf can send a file to either one and the manifest always goes to the
        // import-data directory.
        Directory.CreateDirectory(directory);
        var importData = ImportDataDirectory.Of(directory);
        Directory.CreateDirectory(importData);
        // Maps each written file name to the upper-case hex SHA-256 of its bytes. Add throws if a
        // name repeats, and CreateNew throws if the file already exists. So each output name may
        // appear only once, and running again into a directory that already holds these files
        // fails at the first write.
        var hashes = new Dictionary<string, string>();
        // A name listed in MapPresentationFiles.ImportDataFiles goes to the import-data directory,
        // and every other name goes to the main directory. The manifest skips this routing.
        string PathOf(string name) =>
            Path.Combine(MapPresentationFiles.ImportDataFiles.Contains(name) ? importData : directory, name);
        // Writes the artwork bytes first, then passes the same array to installedPart and writes
        // its result under the second name. Both files end up in the hash table.
        void WriteSplit(string installedName, string artworkName, byte[] artwork,
            Func<byte[], byte[]> installedPart)
        {
            WriteDocument(artworkName, artwork);
            WriteDocument(installedName, installedPart(artwork));
        }
        // Performs the same write-then-hash steps that most outputs below repeat inline. The file
        // is fully written and closed before it is hashed.
        void WriteDocument(string name, byte[] bytes)
        {
            using (var stream = new FileStream(PathOf(name), FileMode.CreateNew, FileAccess.Write)) stream.Write(bytes);
            hashes.Add(name, Convert.ToHexString(SHA256.HashData(bytes)));
        }

        // Keys are the installed area keys. Each value lists the flat indices of map tiles that a
        // map station reveals.
        var revealMasks = new Dictionary<string, int[]>();
        foreach (var area in AreaIds.All)
        {
            cancellationToken.ThrowIfCancellationRequested();
            using var memory = new MemoryStream();
            // Each area is imported once. The same imported object is used both to serialise the
            // map file and to compute that area's reveal mask.
            var imported = AreaMapImporter.Load(bus, area);
            AreaMapPresentationFile.Write(memory, imported);
            // Scans a 64-by-32 grid of 2048 tiles row by row. Each index becomes x = index % 64
            // and y = index / 64, so index 130 is tile (2, 2). Only indices that
            // IsRevealedByMapStation reports are kept, in ascending order.
            revealMasks.Add(
                AreaIdKeys.Installed.Of(area),
                Enumerable.Range(0, 64 * 32)
                    .Where(index => imported.IsRevealedByMapStation(
                        new Position16<MapTiles>((ushort)(index % 64), (ushort)(index / 64))))
                    .ToArray());
            // ToArray is taken after Write returns, so the bytes that are hashed are exactly the
            // bytes that were serialised.
            var bytes = memory.ToArray();
            var name = AreaMapCatalogFormat.FileName(area);
            using (var stream = new FileStream(PathOf(name), FileMode.CreateNew, FileAccess.Write)) stream.Write(bytes);
            hashes.Add(name, Convert.ToHexString(SHA256.HashData(bytes)));
        }
        // Every area has to be added before this point, because the reveal file is serialised once
        // from the completed dictionary.
        var revealBytes = JsonSerializer.SerializeToUtf8Bytes(revealMasks, Info<Dictionary<string, int[]>>(IndentedJson));
        using (var stream = new FileStream(PathOf(AreaMapCatalogFormat.StationRevealFile), FileMode.CreateNew, FileAccess.Write)) stream.Write(revealBytes);
        hashes.Add(AreaMapCatalogFormat.StationRevealFile, Convert.ToHexString(SHA256.HashData(revealBytes)));
        // Reads 8192 bytes starting at 0xB68000 and decodes them into tile pixels, with 4 as the
        // second argument. The HUD read below passes 2, which matches its 4-entry palette against
        // the 16-entry palette used here. tileShape comes back from the decoder and gives the PNG
        // its dimensions.
        var tiles = SnesGraphics.DecodePlanarTiles(
            RomDataReader.ReadFixedBank(bus, 0xB68000, 8192), 4,
            32, out var tileShape);
        using var pngMemory = new MemoryStream();
        // The PNG stores palette indices together with the 16-entry palette from
        // SnesGraphics.DiagnosticPalette.
        IndexedPng.Write(pngMemory, tileShape, tiles, SnesGraphics.DiagnosticPalette(16));
        var png = pngMemory.ToArray();
        using (var stream = new FileStream(PathOf("map-tiles.png"), FileMode.CreateNew, FileAccess.Write)) stream.Write(png);
        hashes.Add("map-tiles.png", Convert.ToHexString(SHA256.HashData(png)));
        // Uses the same decoding as the map tiles. This read starts at 0xB6A000, which is 0xB68000
        // plus 8192 (0x2000), so the two regions sit back to back.
        var pauseGraphics = SnesGraphics.DecodePlanarTiles(
            RomDataReader.ReadFixedBank(bus, 0xB6A000, 8192), 4,
            32, out var pauseShape);
        using var pauseGraphicsPng = new MemoryStream();
        IndexedPng.Write(pauseGraphicsPng, pauseShape, pauseGraphics,
            SnesGraphics.DiagnosticPalette(16));
        var pausePixels = pauseGraphicsPng.ToArray();
        using (var stream = new FileStream(PathOf(PauseTileAtlasFormat.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(pausePixels);
        hashes.Add(PauseTileAtlasFormat.FileName, Convert.ToHexString(SHA256.HashData(pausePixels)));
        // Reads half as many bytes (4096, from 0x9AB200) and decodes them with 2 as the second
        // argument.
        var hudGraphics = SnesGraphics.DecodePlanarTiles(
            RomDataReader.ReadFixedBank(bus, 0x9AB200, 4096), 2,
            32, out var hudShape);
        using var hudGraphicsPng = new MemoryStream();
        // A 4-entry palette here, compared with 16 entries for the two atlases above.
        IndexedPng.Write(hudGraphicsPng, hudShape, hudGraphics,
            SnesGraphics.DiagnosticPalette(4));
        var hud = hudGraphicsPng.ToArray();
        using (var stream = new FileStream(PathOf(HudTileAtlasFormat.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(hud);
        hashes.Add(HudTileAtlasFormat.FileName, Convert.ToHexString(SHA256.HashData(hud)));
        // The palette-cycle bytes are written as artwork, and MapHighlightTimingFile.Extract
        // derives the highlight-timing file from those same bytes.
        WriteSplit(MapHighlightTimingFile.FileName, MapPaletteCycleFile.FileName,
            MapPaletteCycleExtractor.Extract(bus), MapHighlightTimingFile.Extract);
        // These bytes are kept after writing because the scene-colour step near the end reads them
        // back.
        var mapPalettes = MapStaticPalettesExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("map-palettes.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(mapPalettes);
        hashes.Add("map-palettes.json", Convert.ToHexString(SHA256.HashData(mapPalettes)));
        // Keys are installed area keys. Only areas in AreaIds.Zebes are read here, not the full
        // AreaIds.All set used above.
        var worldMapLabels = new Dictionary<string, Offset16<ScreenPixels>>();
        foreach (var area in AreaIds.Zebes)
        {
            // Each table entry is 4 bytes, indexed by the encoded area number. An encoded value of
            // 2 gives 0x81AA1C + 8 = 0x81AA24, and the two words at 0x81AA24 and 0x81AA26 become
            // the label offset.
            var address = 0x81AA1C + AreaNumberCodec.Encode(area) * 4;
            worldMapLabels.Add(AreaIdKeys.Installed.Of(area), new(
                RomDataReader.ReadWordFixedBank(bus, address),
                RomDataReader.ReadWordFixedBank(bus, address + 2)));
        }
        using var labels = new MemoryStream();
        // The version is fixed at 1 here, separately from AreaMapCatalogFormat.Version, which goes
        // into the manifest.
        WorldMapLabelFile.Write(labels, new()
        {
            Version = 1,
            Areas = worldMapLabels
        });
        var worldMapLabelBytes = labels.ToArray();
        using (var stream = new FileStream(PathOf("world-map-labels.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(worldMapLabelBytes);
        hashes.Add("world-map-labels.json", Convert.ToHexString(SHA256.HashData(worldMapLabelBytes)));
        var stationLabels = MapStationLayoutExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("map-station-labels.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(stationLabels);
        hashes.Add("map-station-labels.json", Convert.ToHexString(SHA256.HashData(stationLabels)));
        var mapLandmarks = MapLandmarkExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("map-landmarks.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(mapLandmarks);
        hashes.Add("map-landmarks.json", Convert.ToHexString(SHA256.HashData(mapLandmarks)));
        var saveMarkers = MapSaveMarkerExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("map-save-markers.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(saveMarkers);
        hashes.Add("map-save-markers.json", Convert.ToHexString(SHA256.HashData(saveMarkers)));
        var arrows = MapArrowExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(MapArrowFormat.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(arrows);
        hashes.Add(MapArrowFormat.FileName, Convert.ToHexString(SHA256.HashData(arrows)));
        // Returns name and bytes pairs, and each is written under its own name. Those names must
        // not clash with any other output name, or the write or the Add throws.
        var scenes = MapScreenExtractor.Extract(bus);
        foreach (var (name, bytes) in scenes)
        {
            using (var stream = new FileStream(PathOf(name), FileMode.CreateNew, FileAccess.Write)) stream.Write(bytes);
            hashes.Add(name, Convert.ToHexString(SHA256.HashData(bytes)));
        }
        // Sprite outputs are named by the extractor in the same way as the map screens.
        foreach (var (name, bytes) in MapSpriteExtractor.Extract(bus))
        {
            using (var stream = new FileStream(PathOf(name), FileMode.CreateNew, FileAccess.Write)) stream.Write(bytes);
            hashes.Add(name, Convert.ToHexString(SHA256.HashData(bytes)));
        }
        // Written with the Frontend.Pause prefix because only the Frontend.Pause.Artwork namespace
        // is imported.
        var backdrops = Frontend.Pause.PauseBackdropExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("pause-backdrops.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(backdrops);
        hashes.Add("pause-backdrops.json", Convert.ToHexString(SHA256.HashData(backdrops)));
        var wireframes = Frontend.Pause.PauseWireframeExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(PauseWireframeDefinitions.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(wireframes);
        hashes.Add(PauseWireframeDefinitions.FileName, Convert.ToHexString(SHA256.HashData(wireframes)));
        // Selector artwork is written first, then PauseSelectorLayoutFile.Extract derives the
        // layout file from it.
        WriteSplit(PauseSelectorFormat.FileName, PauseSelectorFormat.ArtworkFileName,
            Frontend.Pause.PauseSelectorExtractor.Extract(bus),
            PauseSelectorLayoutFile.Extract);
        // Uses the same artwork-then-layout split for the reserve-tank graphics.
        WriteSplit(PauseReserveTankFormat.FileName, PauseReserveTankFormat.ArtworkFileName,
            Frontend.Pause.PauseReserveTankExtractor.Extract(bus),
            PauseReserveTankLayoutFile.Extract);
        var reserveUi = Frontend.Pause.PauseReserveUiExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("pause-reserve-ui.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(reserveUi);
        hashes.Add("pause-reserve-ui.json", Convert.ToHexString(SHA256.HashData(reserveUi)));
        var equipmentBase = Frontend.Pause.PauseEquipmentBaseExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("pause-equipment-base.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(equipmentBase);
        hashes.Add("pause-equipment-base.json", Convert.ToHexString(SHA256.HashData(equipmentBase)));
        var equipmentLabels = Frontend.Pause.PauseEquipmentLabelExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("pause-equipment-labels.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(equipmentLabels);
        hashes.Add("pause-equipment-labels.json", Convert.ToHexString(SHA256.HashData(equipmentLabels)));
        // This extractor takes no bus, so its output does not depend on the cartridge.
        var timer = EscapeTimerPresentationExtractor.Extract();
        using (var stream = new FileStream(PathOf(EscapeTimerLayoutDefinitions.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(timer);
        hashes.Add(EscapeTimerLayoutDefinitions.FileName, Convert.ToHexString(SHA256.HashData(timer)));
        var timerTiles = EscapeTimerTileAtlasExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("escape-timer-tiles.png"), FileMode.CreateNew, FileAccess.Write)) stream.Write(timerTiles);
        hashes.Add("escape-timer-tiles.png", Convert.ToHexString(SHA256.HashData(timerTiles)));
        // The HUD artwork is written before the layout because the layout is decoded from these
        // exact bytes.
        var gameplayHudArtwork = GameplayHudPresentationExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(GameplayHudDocumentDefinitions.ArtworkFileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(gameplayHudArtwork);
        hashes.Add(GameplayHudDocumentDefinitions.ArtworkFileName, Convert.ToHexString(SHA256.HashData(gameplayHudArtwork)));
        // Follows the WriteSplit pattern inline. The artwork is parsed back through a read-only
        // MemoryStream, and the parsed presentation is re-encoded as the layout document.
        var gameplayHud = GameplayHudLayoutFile.Encode(
            GameplayHudPresentationFile.Read(new MemoryStream(gameplayHudArtwork, false)));
        using (var stream = new FileStream(PathOf(GameplayHudDocumentDefinitions.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(gameplayHud);
        hashes.Add(GameplayHudDocumentDefinitions.FileName, Convert.ToHexString(SHA256.HashData(gameplayHud)));
        // Game-over artwork first, then the layout derived from it.
        WriteSplit(GameOverPresentationFormat.FileName, GameOverPresentationFormat.ArtworkFileName,
            GameOverPresentationExtractor.Extract(bus), GameOverLayoutFile.Extract);
        // The same split applied to the options screen.
        WriteSplit(GameOptionsPresentationFormat.FileName, GameOptionsPresentationFormat.ArtworkFileName,
            GameOptionsPresentationExtractor.Extract(bus), GameOptionsLayoutFile.Extract);
        // One call returns both the layout and the artwork. Unlike WriteSplit, this path writes
        // the layout first, and neither part is derived from the other here.
        var fileSelect = FileSelectPresentationExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(FileSelectPresentationFormat.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(fileSelect.Layout);
        hashes.Add(FileSelectPresentationFormat.FileName, Convert.ToHexString(SHA256.HashData(fileSelect.Layout)));
        using (var stream = new FileStream(PathOf(FileSelectPresentationFormat.ArtworkFileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(fileSelect.Artwork);
        hashes.Add(FileSelectPresentationFormat.ArtworkFileName, Convert.ToHexString(SHA256.HashData(fileSelect.Artwork)));
        var gameplayMessageTitles = GameplayMessageTitleExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("gameplay-message-titles.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(gameplayMessageTitles);
        hashes.Add("gameplay-message-titles.json", Convert.ToHexString(SHA256.HashData(gameplayMessageTitles)));
        var gameplayMessagePanels = GameplayMessagePanelExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("gameplay-message-panels.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(gameplayMessagePanels);
        hashes.Add("gameplay-message-panels.json", Convert.ToHexString(SHA256.HashData(gameplayMessagePanels)));
        var gameplayMessageNotices = GameplayMessageNoticeExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("gameplay-message-notices.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(gameplayMessageNotices);
        hashes.Add("gameplay-message-notices.json", Convert.ToHexString(SHA256.HashData(gameplayMessageNotices)));
        var typewriter = EscapeTypewriterExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(EscapeTypewriterDocumentDefinitions.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(typewriter);
        hashes.Add(EscapeTypewriterDocumentDefinitions.FileName, Convert.ToHexString(SHA256.HashData(typewriter)));
        var introNarration = IntroNarrationExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("intro-narration.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(introNarration);
        hashes.Add("intro-narration.json", Convert.ToHexString(SHA256.HashData(introNarration)));
        var introFont = IntroFontAtlasExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("intro-font.png"), FileMode.CreateNew, FileAccess.Write)) stream.Write(introFont);
        hashes.Add("intro-font.png", Convert.ToHexString(SHA256.HashData(introFont)));
        // Uses literal file names rather than format constants. The typewriter document is derived
        // from the ending-text artwork bytes.
        WriteSplit("ending-text.json", "ending-text-artwork.json",
            EndingTextExtractor.Extract(bus), EndingTextPresentation.ExtractTypewriter);
        var endingFont = EndingFontAtlasExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("ending-font.png"), FileMode.CreateNew, FileAccess.Write)) stream.Write(endingFont);
        hashes.Add("ending-font.png", Convert.ToHexString(SHA256.HashData(endingFont)));
        var endingCredits = CreditsPresentationExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("ending-credits.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(endingCredits);
        hashes.Add("ending-credits.json", Convert.ToHexString(SHA256.HashData(endingCredits)));
        // Only the four names listed below are written, and each one must be present in the
        // result. Any other entries in the result are ignored.
        var titleGraphics = TitleGraphicsExtractor.Extract(bus);
        foreach (var name in new[]
        {
            "title-mode7-tiles.png", "title-mode7-map.json",
            "title-object-tiles.png", "title-baby-tiles.png"
        })
        {
            var bytes = titleGraphics[name];
            using (var stream = new FileStream(PathOf(name), FileMode.CreateNew, FileAccess.Write)) stream.Write(bytes);
            hashes.Add(name, Convert.ToHexString(SHA256.HashData(bytes)));
        }
        // The title palette bytes are kept because the scene-colour step reads them back.
        var titlePalette = TitlePaletteExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(Frontend.Title.Artwork.TitlePaletteFormat.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(titlePalette);
        hashes.Add(Frontend.Title.Artwork.TitlePaletteFormat.FileName, Convert.ToHexString(SHA256.HashData(titlePalette)));
        // Combines the title palette and the map static palettes, both parsed back from bytes
        // written earlier. This step therefore has to stay after both of those writes.
        var sceneColours = SceneColourFiles.Extract(
            TitlePaletteFile.Read(new MemoryStream(titlePalette, false)),
            MapStaticPalettesFile.Read(new MemoryStream(mapPalettes, false)));
        using (var stream = new FileStream(PathOf(SceneColourFiles.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(sceneColours);
        hashes.Add(SceneColourFiles.FileName, Convert.ToHexString(SHA256.HashData(sceneColours)));
        var titleGradient = TitleGradientExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(TitleGradientFile.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(titleGradient);
        hashes.Add(TitleGradientFile.FileName, Convert.ToHexString(SHA256.HashData(titleGradient)));
        // Each colour and effect extractor from here on reads the cartridge independently and is
        // written and hashed the same way. Their relative order only changes the order of keys in
        // the manifest dictionary.
        var paletteEffects = RoomPaletteFxPresentationExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("room-palette-effects.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(paletteEffects);
        hashes.Add("room-palette-effects.json", Convert.ToHexString(SHA256.HashData(paletteEffects)));
        var health = MotherBrainHealthPaletteExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(MotherBrainHealthPaletteFile.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(health);
        hashes.Add(MotherBrainHealthPaletteFile.FileName, Convert.ToHexString(SHA256.HashData(health)));
        var rainbow = MotherBrainRainbowPaletteExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(MotherBrainRainbowPaletteFile.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(rainbow);
        hashes.Add(MotherBrainRainbowPaletteFile.FileName, Convert.ToHexString(SHA256.HashData(rainbow)));
        var beams = MotherBrainBeamColourExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(MotherBrainBeamColourFile.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(beams);
        hashes.Add(MotherBrainBeamColourFile.FileName, Convert.ToHexString(SHA256.HashData(beams)));
        var roomColors = MotherBrainRoomColorExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(Bosses.MotherBrain.Artwork.MotherBrainRoomColorFormat.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(roomColors);
        hashes.Add(Bosses.MotherBrain.Artwork.MotherBrainRoomColorFormat.FileName, Convert.ToHexString(SHA256.HashData(roomColors)));
        var fxAtlas = RoomFxBlockAnimationAtlasExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(RoomFxBlockAnimationAtlasFile.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(fxAtlas);
        hashes.Add(RoomFxBlockAnimationAtlasFile.FileName, Convert.ToHexString(SHA256.HashData(fxAtlas)));
        var layer3 = RoomFxLayer3TilemapExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("room-fx-layer3-tilemaps.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(layer3);
        hashes.Add("room-fx-layer3-tilemaps.json", Convert.ToHexString(SHA256.HashData(layer3)));
        var fxPalettes = RoomFxPaletteBlendExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(Fx.Artwork.RoomFxPaletteBlendDefinitions.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(fxPalettes);
        hashes.Add(Fx.Artwork.RoomFxPaletteBlendDefinitions.FileName, Convert.ToHexString(SHA256.HashData(fxPalettes)));
        var glow = PowerBombGlowColorExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(PowerBombGlowColorFile.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(glow);
        hashes.Add(PowerBombGlowColorFile.FileName, Convert.ToHexString(SHA256.HashData(glow)));
        var visorColours = SamusVisorColorExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(SamusVisorColorFile.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(visorColours);
        hashes.Add(SamusVisorColorFile.FileName, Convert.ToHexString(SHA256.HashData(visorColours)));
        var hurtColours = SamusHurtColorExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(SamusHurtColorFile.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(hurtColours);
        hashes.Add(SamusHurtColorFile.FileName, Convert.ToHexString(SHA256.HashData(hurtColours)));
        var suit = SamusSuitColorExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(SamusSuitColorFile.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(suit);
        hashes.Add(SamusSuitColorFile.FileName, Convert.ToHexString(SHA256.HashData(suit)));
        var fullBodyColours = SamusFullBodyCycleColorExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(SamusFullBodyCycleColorFormat.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(fullBodyColours);
        hashes.Add(SamusFullBodyCycleColorFormat.FileName, Convert.ToHexString(SHA256.HashData(fullBodyColours)));
        var introColours = CrystalFlashColorExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(CrystalFlashColorFile.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(introColours);
        hashes.Add(CrystalFlashColorFile.FileName, Convert.ToHexString(SHA256.HashData(introColours)));
        var chargeColours = SamusChargeColorExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("samus-charge-colors.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(chargeColours);
        hashes.Add("samus-charge-colors.json", Convert.ToHexString(SHA256.HashData(chargeColours)));
        // Ridley types carry the Bosses.Ridley prefix because that namespace is not imported.
        var ridleyColours = Bosses.Ridley.CeresRidleyColorExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("ceres-ridley-colors.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(ridleyColours);
        hashes.Add("ceres-ridley-colors.json", Convert.ToHexString(SHA256.HashData(ridleyColours)));
        var ridleyMode7Colours = Bosses.Ridley.CeresRidleyMode7ColorExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf(Bosses.Ridley.Artwork.CeresRidleyFloorColorFormat.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(ridleyMode7Colours);
        hashes.Add(Bosses.Ridley.Artwork.CeresRidleyFloorColorFormat.FileName, Convert.ToHexString(SHA256.HashData(ridleyMode7Colours)));
        var ridleyGetaway = Bosses.Ridley.CeresRidleyGetawayBoostDelayFiles.Extract(bus);
        using (var stream = new FileStream(PathOf(Bosses.Ridley.Artwork.CeresRidleyGetawayBoostDelayFormat.FileName), FileMode.CreateNew, FileAccess.Write)) stream.Write(ridleyGetaway);
        hashes.Add(Bosses.Ridley.Artwork.CeresRidleyGetawayBoostDelayFormat.FileName, Convert.ToHexString(SHA256.HashData(ridleyGetaway)));
        var hyperBeamColours = SamusHyperBeamColorExtractor.Extract(bus);
        using (var stream = new FileStream(PathOf("samus-hyper-beam-colors.json"), FileMode.CreateNew, FileAccess.Write)) stream.Write(hyperBeamColours);
        hashes.Add("samus-hyper-beam-colors.json", Convert.ToHexString(SHA256.HashData(hyperBeamColours)));
        // The manifest skips PathOf and always goes into the import-data directory. Its own hash
        // is not recorded. It is written last so that the hash table already covers every file
        // written above.
        using var manifest = new FileStream(Path.Combine(importData, AreaMapCatalogFormat.ManifestFile), FileMode.CreateNew, FileAccess.Write);
        // Version comes from AreaMapCatalogFormat.Version. The stream stays open until the method
        // returns, and its disposal flushes the serialised JSON.
        JsonSerializer.Serialize(manifest, new AreaMapCatalogManifest
        {
            Version = AreaMapCatalogFormat.Version,
            SourceCartridgeSha256 = sourceCartridgeSha256,
            Sha256 = hashes
        }, Info<AreaMapCatalogManifest>(CamelCaseIndentedJson));
    }

}

/*
 * Loads a game installation's map and frontend presentation from a directory and, for import, also
 * a second directory of import data that a manifest lists. ReadGame reads each area map and a
 * fixed run of layout and colour files through InstalledMapReader. It folds each file's length and
 * bytes, and each area's station cells, into a SHA-256 content identity. LoadForImport then
 * compiles rasters, colours and documents from the import directory and finally requires that
 * every manifest entry was read. All bytes live in pooled arrays the reader returns on disposal,
 * so compiling must finish inside each loader's using scope.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Areas.Escape;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain;
using SuperMetroid.AssetExtraction.Bosses.Ridley;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Frontend.GameOver.Artwork;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Options.Artwork;
using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Frontend.Title.Artwork;
using SuperMetroid.Core.Hud.Artwork;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>Reads the installed map presentation and its separate import data from the given directories.</summary>
public static partial class MapPresentationFiles
{
    /// <summary>Every presentation raster the import data supplies.</summary>
    internal static readonly string[] PageFiles =
    [
        "map-tiles.png",
        PauseTileAtlasFormat.FileName,
        HudTileAtlasFormat.FileName,
        "world-map-foreground.png",
        "world-map-background.png",
        "map-objects.png",
        "escape-timer-tiles.png",
        "intro-font.png",
        "ending-font.png",
        "title-mode7-tiles.png",
        "title-object-tiles.png",
        "title-baby-tiles.png",
        RoomFxBlockAnimationAtlasFile.FileName,
    ];

    /// <summary>The presentation's source documents, which the installation's manifest lists.</summary>
    internal static readonly string[] ImportDocumentFiles =
    [
        FileSelectPresentationFormat.ArtworkFileName,
        "pause-backdrops.json",
        PauseWireframeDefinitions.FileName,
        "pause-equipment-base.json",
        "pause-equipment-labels.json",
        "pause-reserve-ui.json",
        "room-fx-layer3-tilemaps.json",
        "gameplay-message-titles.json",
        "gameplay-message-panels.json",
        "gameplay-message-notices.json",
        GameplayHudDocumentDefinitions.ArtworkFileName,
        "map-sprites.json",
        "title-mode7-map.json",
        "map-screens.json",
        PauseSelectorFormat.ArtworkFileName,
        PauseReserveTankFormat.ArtworkFileName,
        GameOverPresentationFormat.ArtworkFileName,
        GameOptionsPresentationFormat.ArtworkFileName,
        "ending-text-artwork.json",
        "ending-credits.json",
    ];

    /// <summary>The colour documents the import data supplies.</summary>
    internal static readonly string[] ImportColourFiles =
    [
        "map-palettes.json",
        Frontend.Title.Artwork.TitlePaletteFormat.FileName,
        MotherBrainHealthPaletteFile.FileName,
        Bosses.MotherBrain.Artwork.MotherBrainRoomColorFormat.FileName,
        Fx.Artwork.RoomFxPaletteBlendDefinitions.FileName,
        SamusVisorColorFile.FileName,
        SamusHurtColorFile.FileName,
        SamusSuitColorFile.FileName,
        SamusFullBodyCycleColorFormat.FileName,
        CrystalFlashColorFile.FileName,
        "samus-charge-colors.json",
        "ceres-ridley-colors.json",
        Bosses.Ridley.Artwork.CeresRidleyFloorColorFormat.FileName,
        "samus-hyper-beam-colors.json",
        MotherBrainRainbowPaletteFile.FileName,
        "room-palette-effects.json",
        MapPaletteCycleFile.FileName
    ];

    /// <summary>The files the import directory supplies and the presentation directory does not.</summary>
    internal static readonly string[] ImportDataFiles =
        [.. PageFiles, .. ImportColourFiles, .. ImportDocumentFiles];

    /// <summary>
    /// Reads only the installation directory: with no import data the reader runs in game mode, has
    /// no manifest, and throws if any import-data file is asked for.
    /// </summary>
    public static InstalledAreaMapPresentation Load(string directory)
    {
        using InstalledMapReader installed = InstalledMapReader.Open(directory, null);
        // ReadGame finishes compiling before the using scope disposes the reader and returns its
        // pooled arrays.
        return new(ReadGame(installed));
    }

    /// <summary>Reads the installed presentation together with the import data it is compiled against.</summary>
    public static ImportAreaMapPresentation LoadForImport(string directory, string importData)
    {
        // Rejects null, empty or whitespace paths here; a null would otherwise put the reader in
        // game mode, where RequireAllManifestFilesRead throws.
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);

        using InstalledMapReader installed = InstalledMapReader.Open(directory, importData);
        // The installed files are read first, and in import mode each of them, like each import
        // file, must be a manifest key or Read throws. Only these installed reads feed
        // ContentIdentity; nothing read from the import directory is hashed.
        InstalledScreenContent game = ReadGame(installed);

        // Each Page or Pages call reads and compiles its files at once, in argument order, so a
        // file missing from the manifest fails at the first call that names it. Multi-file groups
        // pass streams in the order the names are listed: s[0] is the foreground and s[1] the
        // background world-map PNG.
        ImportPresentationCharacters presentationCharacters = new(
            new(
                Page("map-tiles.png", "map tile atlas", s => MapTileCharacters.Read(s)),
                Page(HudTileAtlasFormat.FileName, "HUD tile atlas", s => HudTileAtlasPng.Read(s)),
                Page(PauseTileAtlasFormat.FileName, "pause artwork", s => MapTileCharacters.Read(s))),
            Pages(["map-sprites.json", "map-objects.png"], "map sprites", s => MapSpriteArtwork.Read(s[0], s[1])),
            Page("escape-timer-tiles.png", "escape timer artwork", s => EscapeTimerCharacters.Read(s)),
            Page(RoomFxBlockAnimationAtlasFile.FileName, "room-FX presentation", s => RoomFxBlockAnimationAtlasPng.Read(s)),
            Pages(["world-map-foreground.png", "world-map-background.png"], "world-map PNG artwork", s => WorldMapCharacters.Read(s[0], s[1])),
            Page("intro-font.png", "intro font", s => IntroFontCharacters.Read(s)),
            Page("ending-font.png", "ending font", s => EndingFontCharacters.Read(s)),
            Pages(["title-mode7-tiles.png", "title-mode7-map.json", "title-object-tiles.png", "title-baby-tiles.png"], "title graphics",
                s => TitleGraphicsCharacters.Read(s[0], s[1], s[2], s[3])));
        // Colour files are read the same way, one file per call; the Samus group is built first as
        // the nested record argument.
        ImportPresentationColours presentationColours = new(
            new(
                Colour(SamusVisorColorFile.FileName, "Samus visor colors", s => SamusVisorColorFile.Read(s)),
                Colour(SamusHurtColorFile.FileName, "Samus hurt colors", s => SamusHurtColorFile.Read(s)),
                Colour(SamusSuitColorFile.FileName, "Samus suit colors", s => SamusSuitColorFile.Read(s)),
                Colour(SamusFullBodyCycleColorFormat.FileName, "Samus full-body cycle colors", s => SamusFullBodyCycleColorFile.Read(s).ToColours()),
                Colour("samus-charge-colors.json", "Samus charge colors", s => SamusChargeColorFile.Read(s).ToColours()),
                Colour("samus-hyper-beam-colors.json", "Samus Hyper Beam colors", s => SamusHyperBeamColorFile.Read(s).ToColours()),
                Colour(CrystalFlashColorFile.FileName, "Crystal Flash colors", s => CrystalFlashColorFile.Read(s))),
            Colour(Frontend.Title.Artwork.TitlePaletteFormat.FileName, "title palette", s => TitlePaletteFile.Read(s)),
            Colour("map-palettes.json", "map palettes", s => MapStaticPalettesFile.Read(s)),
            Colour("ceres-ridley-colors.json", "Ceres Ridley colors", s => CeresRidleyColorFile.Read(s)),
            Colour(Bosses.Ridley.Artwork.CeresRidleyFloorColorFormat.FileName, "Ceres Ridley Mode-7 colors", s => CeresRidleyMode7ColorFile.Read(s)),
            Colour(MotherBrainHealthPaletteFile.FileName, "Mother Brain health palette", s => MotherBrainHealthPaletteFile.Read(s)),
            Colour(Bosses.MotherBrain.Artwork.MotherBrainRoomColorFormat.FileName, "Mother Brain room colors", s => MotherBrainRoomColorFile.Read(s)),
            Colour(Fx.Artwork.RoomFxPaletteBlendDefinitions.FileName, "room-FX blends", s => RoomFxPaletteBlendFile.Read(s)),
            Colour("room-palette-effects.json", "room palette effects", s => RoomPaletteFxPresentationFile.Read(s)),
            Colour(MotherBrainRainbowPaletteFile.FileName, "Mother Brain rainbow palette", s => MotherBrainRainbowPaletteFile.Read(s)),
            Colour(MapPaletteCycleFile.FileName, "map highlight colours", s => MapPaletteCycleFile.Read(s)));
        // FileSelectPresentationFormat.FileName lives in the installation directory and was
        // already read by ReadGame; reading it again rents a fresh array and leaves the read set
        // unchanged, while the artwork file comes from import data.
        ImportPresentationDocuments presentationDocuments = new(
            Compile([installed.Read(FileSelectPresentationFormat.FileName), installed.Read(FileSelectPresentationFormat.ArtworkFileName)],
                [FileSelectPresentationFormat.FileName, FileSelectPresentationFormat.ArtworkFileName], installed, "file-select artwork",
                streams => FileSelectSourcePresentation.Load(streams[0], streams[1])),
            new(Document("pause-backdrops.json", "pause backdrop", s => PauseBackdropPresentation.Load(s)),
                Document(PauseWireframeDefinitions.FileName, "pause wireframes", s => PauseWireframePresentation.Load(s)),
                Document("pause-equipment-base.json", "pause equipment base", s => PauseEquipmentBasePresentation.Load(s)),
                Document("pause-equipment-labels.json", "pause equipment labels", s => PauseEquipmentLabelPresentation.Load(s)),
                Document("pause-reserve-ui.json", "reserve UI presentation", s => PauseReserveUiFile.Read(s))),
            Document("room-fx-layer3-tilemaps.json", "room-FX presentation", s => RoomFxLayer3Pages.Load(s)),
            new(Document("gameplay-message-titles.json", "gameplay-message titles", s => GameplayMessageTitlePresentation.Load(s)),
                Document("gameplay-message-panels.json", "gameplay-message panels", s => GameplayMessagePanelPresentation.Load(s)),
                Document("gameplay-message-notices.json", "gameplay-message notices", s => GameplayMessageNoticePresentation.Load(s))),
            Document(GameplayHudDocumentDefinitions.ArtworkFileName, "gameplay HUD presentation", s => GameplayHudPresentationFile.Read(s)),
            Document("map-screens.json", "map screens", s => MapScreenPresentation.Load(s)),
            new(Document(PauseSelectorFormat.ArtworkFileName, "pause selectors", s => PauseSelectorSourcePresentation.Load(s)),
                Document(PauseReserveTankFormat.ArtworkFileName, "reserve tank presentation", s => PauseReserveTankSourcePresentation.Load(s)),
                Document(GameOverPresentationFormat.ArtworkFileName, "game-over presentation", s => GameOverSourcePresentation.Load(s)),
                Document(GameOptionsPresentationFormat.ArtworkFileName, "options-menu presentation", s => GameOptionsSourcePresentation.Load(s)),
                Document("ending-text-artwork.json", "ending text", s => EndingTextPresentation.Load(s))),
            Document("ending-credits.json", "staff credits", s => CreditsPresentation.Load(s)));
        // Must run after every read: any manifest key not read by this point is reported as
        // unread, so a read placed after this call would make its file fail here.
        installed.RequireAllManifestFilesRead();

        // All four parts are compiled before the reader is disposed on return.
        return new(game, presentationCharacters, presentationColours, presentationDocuments);

        // One raster or document set, read and compiled under its own description.
        T Page<T>(string file, string description, Func<Stream, T> compile) where T : class =>
            Pages([file], description, streams => compile(streams[0]));

        // Every file in the group is read before compile runs, so a missing file fails before any
        // stream is built; Page is the one-file case of this.
        T Pages<T>(string[] files, string description, Func<Stream[], T> compile) where T : class =>
            Compile(files.Select(installed.Read).ToArray(), files, installed, description, compile);

        // Colour and Document behave like Page: they read one file and compile it under its
        // description.
        T Colour<T>(string file, string description, Func<Stream, T> compile) where T : class =>
            Compile([installed.Read(file)], [file], installed, description, streams => compile(streams[0]));

        T Document<T>(string file, string description, Func<Stream, T> compile) where T : class =>
            Compile([installed.Read(file)], [file], installed, description, streams => compile(streams[0]));
    }

    /// <summary>Reads everything the installation supplies, folding every file read into its identity.</summary>
    private static InstalledScreenContent ReadGame(InstalledMapReader installed)
    {
        InstalledMapReader i = installed;
        // Station cells are read first because each area's stock rules and identity contribution
        // need them; the reveal file's own bytes are never prefixed, only the cells parsed from
        // it.
        Dictionary<AreaId, HashSet<int>> stationCells = i.ReadStationCells();

        // maps gets one compiled view per area; identity accumulates SHA-256 over every hashed
        // read and is consumed once by GetHashAndReset at the end.
        Dictionary<AreaId, IAreaMapView> maps = new();
        using IncrementalHash identity = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);
        // The area order is part of the identity: the same files hashed in a different order give
        // a different hash.
        foreach (AreaId area in AreaIds.All)
        {
            string name = AreaMapCatalogFormat.FileName(area);
            // The area file is read once and its pooled bytes back both decoding streams below.
            ArraySegment<byte> file = i.Read(name);

            try
            {
                using MemoryStream manifest = ReadOnlyStream(file);
                // The first decode applies the area's decode rules; its result, wrapped with the
                // area's station cells, is handed to a second decode of the same bytes. Each
                // stream has its own position, so the second decode starts at the file's
                // beginning.
                IAreaMapView raw = AreaMapPresentationFile.Read(manifest, new AreaMapDecodeRules(area));
                IAreaMapView stock = new AreaMapStockRules(raw, stationCells[area]);
                using MemoryStream pages = ReadOnlyStream(file);
                maps.Add(area, AreaMapPresentationFile.Read(pages, stock));
            }
            catch (InvalidDataException error)
            {
                // Only data errors are rewrapped with the area and full path; I/O and other errors
                // propagate unchanged.
                throw new InvalidDataException($"Invalid {area} map presentation ({i.PathOf(name)}): {error.Message}", error);
            }

            // Length-prefixing keeps any prefix of the area order distinguishable from every other prefix.
            Prefix(file);

            // The station cells are this installation's as surely as the bytes they are read with, so two
            // installations whose encoders deliver different cells cannot share out-of-band import data.
            byte[] reveal = new byte[2048];
            // ReadStationCells kept every cell below 2048, so each is a valid index. Because only
            // flags are hashed, cell order in the JSON does not change the identity: [5, 3] and
            // [3, 5] both set bytes 3 and 5.
            foreach (int cell in stationCells[area])
            {
                reveal[cell] = 1;
            }
            // Each area thus contributes 4 plus its file length bytes, then 4 plus 2048 bytes of
            // flags.
            Prefix(reveal);
        }

        // Each Hashed call folds its file into the identity in statement order, so reordering
        // these lines changes ContentIdentity for the same installation.
        MapHighlightCycle cycle = Hashed(MapHighlightTimingFile.FileName, "map highlight cycle", s => MapHighlightTimingFile.Read(s));
        // scene supplies three fields of the result: Menus, TitleBackdrop and CeresHaze.
        SceneColours scene = Hashed(SceneColourFiles.FileName, "scene colours", s => SceneColourFiles.Read(s));
        WorldMapLabelPositions worldMap = Hashed("world-map-labels.json", "world-map labels", s => WorldMapLabelFile.Read(s));
        MapStationPositions stations = Hashed("map-station-labels.json", "map station labels", s => MapStationLayoutFile.Read(s));
        MapLandmarkPositions landmarks = Hashed("map-landmarks.json", "map landmarks", s => MapLandmarkFile.Read(s));
        MapSaveMarkerPositions saveMarkers = Hashed("map-save-markers.json", "save markers", s => MapSaveMarkerFile.Read(s));
        MapArrowPresentation arrows = Hashed(Artwork.MapArrowFormat.FileName, "map arrows", s => MapArrowFile.Read(s));

        PauseSelectorPresentation selectors = Hashed(PauseSelectorFormat.FileName, "pause selector layout",
            s => PauseSelectorLayoutFile.Read(s));
        PauseReserveTankPresentation reserveTanks = Hashed(PauseReserveTankFormat.FileName, "reserve tank layout",
            s => PauseReserveTankLayoutFile.Read(s));
        EscapeTimerPresentation timer = Hashed(EscapeTimerLayoutDefinitions.FileName, "escape timer presentation",
            s => EscapeTimerPresentationFile.Load(s));
        GameplayHudPresentation hud = Hashed(GameplayHudDocumentDefinitions.FileName, "gameplay HUD layout", s => GameplayHudLayoutFile.Read(s));
        GameOverPresentation gameOver = Hashed(GameOverPresentationFormat.FileName, "game-over layout", s => GameOverLayoutFile.Read(s));
        GameOptionsPresentation options = Hashed(GameOptionsPresentationFormat.FileName, "options-menu layout", s => GameOptionsLayoutFile.Read(s));
        FileSelectPresentation fileSelect = Hashed(FileSelectPresentationFormat.FileName, "file-select presentation",
            s => FileSelectSourcePresentation.ReadLayout(s));
        EscapeTypewriterPresentation typewriter = Hashed(EscapeTypewriterDocumentDefinitions.FileName, "escape typewriter",
            s => EscapeTypewriterPresentationFile.Load(s));
        IntroNarrationPresentation narration = Hashed("intro-narration.json", "intro narration", s => IntroNarrationFile.Read(s));
        EndingTypewriterText ending = Hashed("ending-text.json", "ending typewriter text",
            s => EndingTextPresentation.ReadTypewriter(s));
        TitleGradientPresentation titleGradient = Hashed(TitleGradientFile.FileName, "title gradient", s => TitleGradientFile.Read(s));
        MotherBrainRainbowBeamColours beam = Hashed(MotherBrainBeamColourFile.FileName,
            "Mother Brain beam colours", s => MotherBrainBeamColourFile.Read(s));
        InstalledPowerBombGlowColors powerBombGlowColors = Hashed(PowerBombGlowColorFile.FileName,
            "Power Bomb glow colours", s => PowerBombGlowColorFile.Read(s));
        CeresRidleyGetawayBoostDelays ridleyBoostDelays = Hashed(Bosses.Ridley.Artwork.CeresRidleyGetawayBoostDelayFormat.FileName,
            "Ceres Ridley getaway boost delays", s => CeresRidleyGetawayBoostDelayFiles.Read(s));

        // ContentIdentity is the uppercase hex of the 32-byte SHA-256, 64 characters;
        // GetHashAndReset also resets the hash, which is not appended to again.
        return new()
        {
            ContentIdentity = Convert.ToHexString(identity.GetHashAndReset()),
            Maps = new AreaMapPresentation(maps, cycle, worldMap, stations, landmarks, saveMarkers, arrows),
            Backdrops = scene.Menus,
            PauseSelectors = selectors,
            PauseReserveTanks = reserveTanks,
            EscapeTimer = timer,
            GameplayHud = hud,
            GameOver = gameOver,
            GameOptions = options,
            FileSelect = fileSelect,
            EscapeTypewriter = typewriter,
            IntroNarration = narration,
            EndingText = ending,
            TitleBackdrop = scene.TitleBackdrop,
            TitleGradient = titleGradient,
            MotherBrainRainbowBeamColours = beam,
            CeresHaze = scene.CeresHaze,
            PowerBombGlowColors = powerBombGlowColors,
            CeresRidleyGetawayBoostDelays = ridleyBoostDelays,
        };

        // Reads the files, folds each into the identity and compiles them.
        T Hashed<T>(string file, string description, Func<Stream, T> compile) where T : class =>
            HashedAll([file], description, streams => compile(streams[0]));

        // Every file in the group is read and prefixed, in the listed order, before compile runs.
        T HashedAll<T>(string[] files, string description, Func<Stream[], T> compile) where T : class
        {
            ArraySegment<byte>[] contents = files.Select(installed.Read).ToArray();
            foreach (ArraySegment<byte> content in contents)
            {
                Prefix(content);
            }
            return Compile(contents, files, installed, description, compile);
        }

        // Folds one length-prefixed file into the installation's identity.
        void Prefix(ReadOnlySpan<byte> bytes)
        {
            // The length goes in as four little-endian bytes, so the framing does not depend on
            // the machine's byte order: a 3-byte file appends 03 00 00 00 and then its three
            // bytes. Without it, files "ab" then "c" would hash the same as "a" then "bc".
            Span<byte> length = stackalloc byte[sizeof(int)];
            System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(length, bytes.Length);
            identity.AppendData(length);
            identity.AppendData(bytes);
        }
    }

    /// <summary>Compiles the given files' contents, naming the files in any data error.</summary>
    private static T Compile<T>(ArraySegment<byte>[] contents, string[] files, InstalledMapReader installed, string description, Func<Stream[], T> compile)
        where T : class
    {
        try
        {
            // Streams are built in the same order as the contents, so streams[i] in compile
            // matches files[i].
            return compile(contents.Select(bytes => (Stream)ReadOnlyStream(bytes)).ToArray());
        }
        catch (InvalidDataException error)
        {
            // Only InvalidDataException is rewrapped; the message quotes each file's full path,
            // joined with "', '", followed by the inner message.
            throw new InvalidDataException($"Invalid {description} '{string.Join("', '", files.Select(installed.PathOf))}': {error.Message}", error);
        }
    }

    /// <summary>A non-nullable view of one file's bytes over the installation's own array.</summary>
    private static MemoryStream ReadOnlyStream(ArraySegment<byte> bytes) =>
        new(bytes.Array ?? throw new ArgumentException("An installed resource view must wrap an array.", nameof(bytes)),
            bytes.Offset, bytes.Count, writable: false, publiclyVisible: true);

    /// <summary>What one installation's presentation is read from.</summary>
    private sealed class InstalledMapReader : IDisposable
    {
        /// <summary>
        /// The installation directory; every file not named in ImportDataFiles is read from here.
        /// </summary>
        private readonly string directory;

        /// <summary>Whether import data, and its manifest, is read alongside the installation.</summary>
        private readonly MapRead reading;

        /// <summary>Every file the game asked for; the manifest must account for all of them.</summary>
        private readonly HashSet<string> read = new(StringComparer.Ordinal);

        /// <summary>Every file's bytes, returned to the pool once compiling is done.</summary>
        private readonly List<byte[]> rented = [];

        /// <summary>How the game's read splits across two directories, named rather than conditioned.</summary>
        private abstract record MapRead
        {
            /// <summary>
            /// Game mode: no import directory and no manifest, used by Load.
            /// </summary>
            internal sealed record Game : MapRead
            {
                /// <summary>No field, so one instance serves every read the game makes.</summary>
                internal static Game Instance { get; } = new();
            }

            /// <summary>
            /// Import mode: the import directory plus its manifest, whose Sha256 keys are the only
            /// file names Read accepts.
            /// </summary>
            internal sealed record Import(string ImportData, AreaMapCatalogManifest Manifest) : MapRead;
        }

        private InstalledMapReader(string directory, MapRead reading)
        {
            this.directory = directory;
            this.reading = reading;
        }

        /// <summary>
        /// The mode is fixed here; the reader never switches modes afterwards.
        /// </summary>
        public static InstalledMapReader Open(string directory, string? importData)
        {
            // A null importData selects game mode and skips the manifest entirely.
            if (importData is null)
            {
                return new(directory, MapRead.Game.Instance);
            }

            AreaMapCatalogManifest manifest;

            try
            {
                // The manifest is read straight from disk rather than through Read, so it is
                // neither pooled nor recorded in the read set.
                manifest = JsonAssetDocument.Read<AreaMapCatalogManifest>(File.ReadAllBytes(Path.Combine(importData, AreaMapCatalogFormat.ManifestFile)), ArtworkJson.Options);
            }
            catch (JsonException error)
            {
                // Malformed JSON becomes a data error, the same exception type every other file's
                // failure uses.
                throw new InvalidDataException($"Invalid map catalog manifest in {importData}.", error);
            }

            // Besides the version, the manifest must list exactly one entry per area plus the
            // shared resources; a null map or a count short or long by one is rejected before any
            // file is read.
            if (manifest.Version != AreaMapCatalogFormat.Version
                || manifest.Sha256 is null
                || manifest.Sha256.Count != AreaIds.All.Count + AreaMapCatalogFormat.SharedResourceCount)
            {
                throw new InvalidDataException(
                    "Map catalog manifest must contain the supported version, seven maps and all 72 shared presentation resources.");
            }
            return new(directory, new MapRead.Import(importData, manifest));
        }

        /// <summary>The full path a file was read from, for an error to name.</summary>
        public string PathOf(string file) => Path.GetFullPath(Path.Combine(DirectoryOf(file), file));

        /// <summary>
        /// Import-data files are recognised by name alone, so those names can never be read from
        /// the installation directory.
        /// </summary>
        private string DirectoryOf(string file)
        {
            if (ImportDataFiles.Contains(file))
            {
                // In game mode, asking for an import-data file is a programming error rather than
                // bad data, hence InvalidOperationException; PathOf throws the same way for such
                // names.
                return reading is MapRead.Import import
                    ? import.ImportData
                    : throw new InvalidOperationException($"The game's read of the map presentation reads no import data, but {file} was asked for.");
            }

            return directory;
        }

        public ArraySegment<byte> Read(string file)
        {
            // In import mode every file, installed or import, must be a manifest key, checked
            // before the file is opened; game mode has no such check.
            if (reading is MapRead.Import declared && !declared.Manifest.Sha256.ContainsKey(file))
            {
                throw new InvalidDataException($"Map catalog manifest is missing {file}.");
            }

            string path = Path.Combine(DirectoryOf(file), file);
            using FileStream contents = File.OpenRead(path);
            // A file longer than int.MaxValue bytes throws OverflowException instead of wrapping
            // to a negative length.
            int length = checked((int)contents.Length);
            // The pool may hand back a larger array, so the returned segment is cut to length and
            // streams made from it see only the file's bytes.
            byte[] bytes = ArrayPool<byte>.Shared.Rent(length);
            // The array is recorded before reading, so Dispose returns it even if ReadExactly
            // throws.
            rented.Add(bytes);
            // ReadExactly throws EndOfStreamException if the file yields fewer than length bytes,
            // for example when it shrinks after Length was taken.
            contents.ReadExactly(bytes.AsSpan(0, length));

            // Recorded only after a complete read; reading the same file again rents another array
            // but leaves the set unchanged.
            read.Add(file);
            return new(bytes, 0, length);
        }

        public void Dispose()
        {
            // Returns every rented array; no compiled result may keep a stream or segment over
            // these bytes, since the pool may reuse the arrays afterwards.
            foreach (byte[] bytes in rented)
            {
                ArrayPool<byte>.Shared.Return(bytes);
            }
            // Clearing makes a second Dispose do nothing instead of returning the same arrays
            // twice.
            rented.Clear();
        }

        /// <summary>Which cells each area's stations are drawn over, named and validated where the files are read.</summary>
        public Dictionary<AreaId, HashSet<int>> ReadStationCells()
        {
            Dictionary<string, int[]> areas;

            try
            {
                // Goes through Read, so in import mode the reveal file must be a manifest key and
                // counts as read. A JSON null raises InvalidDataException, which is not a
                // JsonException and so passes the catch unchanged.
                areas = JsonAssetDocument.Read<Dictionary<string, int[]>>(
                    ReadOnlyStream(Read(AreaMapCatalogFormat.StationRevealFile)), ArtworkJson.Options)
                    ?? throw new InvalidDataException("Station reveal content is null.");
            }
            catch (JsonException error)
            {
                throw new InvalidDataException("Invalid station reveal content.", error);
            }

            // Every area is required, as with every other portion of the presentation: deriving an absent
            // area's cells from its map would hide an incomplete installation behind a plausible result.
            if (areas.Count != AreaIds.All.Count)
            {
                throw new InvalidDataException("Station reveal content requires all seven areas.");
            }

            Dictionary<AreaId, HashSet<int>> stations = new();
            foreach (AreaId area in AreaIds.All)
            {
                // Each area's key must map to a non-null array. The uint cast folds both range
                // checks into one: -1 becomes 4294967295 and fails just as 2048 does, so only 0
                // through 2047 pass. Duplicates are rejected rather than merged.
                if (!areas.TryGetValue(AreaIdKeys.Installed.Of(area), out int[]? cells)
                    || cells is null || cells.Any(cell => (uint)cell >= 2048u)
                    || cells.Distinct().Count() != cells.Length)
                {
                    throw new InvalidDataException($"Invalid or duplicate station reveal cells for {area}.");
                }
                // An empty array is accepted and leaves the area with no station cells.
                stations.Add(area, cells.ToHashSet());
            }
            return stations;
        }

        /// <summary>A manifest that lists files nothing reads would let unused content pass.</summary>
        public void RequireAllManifestFilesRead()
        {
            // Collects every manifest key never passed to Read; game mode has no manifest, so
            // calling this there is a misuse rather than a data error.
            string[] missing = reading is MapRead.Import import ? [.. import.Manifest.Sha256.Keys.Where(file => !read.Contains(file))]
                : throw new InvalidOperationException("The game's read of the map presentation opens no manifest.");
            if (missing.Length > 0)
            {
                // Every unread name is reported in one message, separated by commas.
                throw new InvalidDataException($"Map catalog manifest lists files the catalog never reads: {string.Join(", ", missing)}.");
            }
        }
    }
}

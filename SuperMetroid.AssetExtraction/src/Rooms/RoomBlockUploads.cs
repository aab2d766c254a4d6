namespace SuperMetroid.AssetExtraction.Rooms;

using System.Diagnostics.CodeAnalysis;

using SuperMetroid.AssetExtraction.Areas.Tourian;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.World.RoomStates;
using AssetExtraction.World.RoomStates;
using AssetExtraction.Enemies;
using AssetExtraction.Fx;

/// <summary>
/// Which tilesets a room loads, and which characters each tileset's blocks draw from.
/// </summary>
internal static partial class RoomBlockUploads
{
    /// <summary>
    /// This order drives CrocomireMeltBandFrames, so Flesh's bands come before BareSkull's. The
    /// string restates the array and must be kept in step with it.
    /// </summary>
    private static readonly IReadOnlyList<CrocomireMeltingIllustration> MeltingOrder = Ensure.EveryMemberOnce(
        new[]
        {
            CrocomireMeltingIllustration.Flesh,
            CrocomireMeltingIllustration.BareSkull,
        },
        "[\r\n        CrocomireMeltingIllustration.Flesh,\r\n        CrocomireMeltingIllustration.BareSkull,\r\n    ]");

    /// <summary>
    /// Every tileset a retail room loads, Ceres' included.
    /// </summary>
    internal static IReadOnlyList<TilesetDefinition> Tilesets()
    {
        // Distinct keeps first occurrences, so tilesets follow the order of RetailRooms.All.
        var tilesets = new List<TilesetDefinition>();
        tilesets.AddRange(RetailRooms.All
            .SelectMany(RoomStateLists.GetStates)
            .Select(state => RoomTilesets.Get(state.GraphicsSet))
            .Distinct());
        return tilesets;
    }

    /// <summary>
    /// The tilesets of the retail room states that have a turning floor.
    /// </summary>
    internal static IReadOnlyList<TilesetDefinition> FloorTilesets()
    {
        var tilesets = new List<TilesetDefinition>();
        tilesets.AddRange(RetailRooms.All
            .SelectMany(RoomStateLists.GetStates)
            .Where(state => state.TurningFloor != default)
            .Select(state => RoomTilesets.Get(state.GraphicsSet))
            .Distinct());
        return tilesets;
    }

    /// <summary>
    /// The library backgrounds and sky tilemaps retail rooms draw, each by the names the media
    /// files carry.
    /// </summary>
    internal static IReadOnlyList<string> BackgroundNames()
        => BackgroundNamesOf(RetailRooms.All.SelectMany(RoomStateLists.GetStates));

    /// <summary>
    /// The library backgrounds and sky tilemaps a set of states draws, each by the names the
    /// media files carry, each once.
    /// </summary>
    internal static IReadOnlyList<string> BackgroundNamesOf(IEnumerable<RoomStateSettings> states)
    {
        var names = new List<string>();
        // The states are enumerated once, here.
        foreach (var state in Ensure.NotNull(states))
        {
            var tileset = RoomTilesets.Get(state.GraphicsSet);
            if (PicturedLibraryBackgrounds.TryProgramOf(state, out var library))
            {
                var pictures = DoorVariants(library).ToArray();
                names.AddRange(pictures.Select(door => RoomBackgroundImage.NameOf(library.Background, door, tileset)));
            }

            // A sky is added by behavior alone, whether or not a library background was found.
            if (RoomBehaviorPictureDefinitions.MainSkies.TryGetValue(state.MainBehavior, out var sky))
            {
                names.Add(RoomBackgroundImage.SkyNameOf(sky, tileset));
            }
        }

        var all = new List<string>();
        // Ordinal comparison with first occurrences kept: each name appears once, in the order
        // states produce them.
        all.AddRange(names.Distinct(StringComparer.Ordinal));
        return all;
    }

    /// <summary>The room effects one tileset's rooms ever play on one overlay layer.</summary>
    internal static IEnumerable<RoomFxType> OverlayEffectsOf(TilesetDefinition tileset)
        => RetailRooms.All
            .SelectMany(RoomStateLists.GetStates)
            .Where(state => RoomTilesets.Get(state.GraphicsSet) == tileset)
            .SelectMany(EffectsIn)
            .Distinct();

    /// <summary>The uploads every tileset's blocks draw from, keyed by tileset.</summary>
    internal static IReadOnlyDictionary<TilesetDefinition, TilesetUploads> ByTileset(RoomBlockSheetInputs inputs)
    {
        Ensure.NotNull(inputs);
        var uploads = new Dictionary<TilesetDefinition, TilesetUploads>();
        foreach (var room in RetailRooms.All)
        {
            // Ceres membership is decided per room, so every state of a room shares it.
            var ceres = room.Area == AreaId.Ceres;
            foreach (var state in RoomStateLists.GetStates(room))
            {
                var tileset = RoomTilesets.Get(state.GraphicsSet);
                // The first state that loads a tileset creates its uploads with that room's Ceres
                // flag.
                if (!uploads.TryGetValue(tileset, out var loads))
                {
                    uploads.Add(tileset, loads = new TilesetUploads(ceres, inputs));
                }
                else if (loads.Ceres != ceres)
                {
                    // The first state that loads a tileset fixes its Ceres flag. Any later room in
                    // the other area loading the same tileset stops the whole extraction.
                    throw new InvalidDataException($"Tileset {tileset} is loaded both inside and outside Ceres.");
                }

                foreach (var option in Of(inputs, state))
                {
                    loads.Add(option);
                }

                foreach (var kind in CollectiblesPlacedIn(state))
                {
                    loads.Place(kind);
                }

                // Frames bound for other character sets are dropped here; only tile-set frames
                // join the block uploads.
                foreach (var frame in AnimatedFrames(inputs, state)
                    .Where(frame => frame.Set == BgCharacterSet.Tiles))
                {
                    loads.AddAnimated(frame);
                }

                // The melt bands join a tileset's uploads only through states that place
                // Crocomire.
                if (state.EnemyPopulation.Placements.Span.Any(record =>
                    record.DefinitionId == EnemyDefinitionId.Crocomire))
                {
                    foreach (var frame in CrocomireMeltBandFrames(inputs))
                    {
                        loads.AddAnimated(frame);
                    }
                }

                // Every state of a tileset must agree here. DrawBlocksOverTileset throws once an
                // arena load is recorded, and DrawBlocksOverArena throws once a tileset draw is
                // recorded, whichever state comes first.
                var drawsOverArena = DrawsBlocksOverArenaCharacters(state);
                // These stay empty unless the state draws over the arena; the writer branch relies
                // on that.
                var arenaLoad = Array.Empty<BgCharacterUpload>();
                var arenaLooks = Array.Empty<AppearanceOption>();
                if (drawsOverArena)
                {
                    arenaLoad = ArenaLoadUploads(inputs, state).ToArray();
                    arenaLooks = EncounterLookOptions(inputs, state).ToArray();
                    loads.DrawBlocksOverArena(arenaLoad, arenaLooks);
                }
                else
                {
                    loads.DrawBlocksOverTileset();
                }

                // Each door variant is replayed and added under its own name, so one background
                // can add several maps.
                if (PicturedLibraryBackgrounds.TryProgramOf(state, out var library))
                {
                    foreach (var door in DoorVariants(library))
                    {
                        loads.AddBackground(Replay(inputs, tileset, library, door,
                            StacksBackgroundPages(state)));
                    }
                }

                // Every state passes its tileset's ordinary loads; only the first is kept.
                loads.AddBg3(Loaded(inputs, tileset), EffectsIn(state));

                var writers = WritersIn(state).ToArray();
                // Over the arena, the word artwork binds only the arena load followed by the
                // encounter looks, with no HUD or tileset characters. Elsewhere it binds the
                // tileset's ordinary loads and carries no uploads.
                if (writers.Length != 0 && drawsOverArena)
                {
                    // Arena load first, then the looks, so the bindings follow upload order.
                    var wordUploads = new List<BgCharacterUpload>();
                    wordUploads.AddRange(arenaLoad);
                    wordUploads.AddRange(arenaLooks.Select(option => option.Upload));
                    var wordArt = wordUploads.ToArray();
                    var artwork = new BgArtworkBindings();
                    foreach (var upload in wordArt)
                    {
                        upload.BindTo(artwork);
                    }

                    loads.AddWriters(writers, artwork, wordArt);
                }
                else if (writers.Length != 0)
                {
                    loads.AddWriters(writers, Loaded(inputs, tileset), Array.Empty<BgCharacterUpload>());
                }

                // Sky maps keep the default width of 32 tiles. Their names match those
                // BackgroundNamesOf lists.
                if (RoomBehaviorPictureDefinitions.MainSkies.TryGetValue(state.MainBehavior, out var sky))
                {
                    loads.AddBackground(new RoomBackgroundMap(
                        RoomBackgroundImage.SkyNameOf(sky, tileset),
                        BackgroundTileWords.ToWords(inputs.Skies.Tilemap(sky).Tiles),
                        Loaded(inputs, tileset)));
                }
            }
        }

        return uploads;
    }

    /// <summary>The in-world collectibles a state places whose pictures come from object pool graphics.</summary>
    private static HashSet<InWorldCollectibleKind> CollectiblesPlacedIn(RoomStateSettings state)
    {
        var kinds = new HashSet<InWorldCollectibleKind>();
        foreach (var placement in state.ObjectPopulation.Placements.Span)
        {
            if (placement.Setup is CollectibleSetup setup)
            {
                var item = setup.Item;
                // Collectibles drawn any other way need no upload and are not recorded.
                if (CollectibleDefinitions.Items[item.Kind].Picture == CollectiblePictureSource.OwnPicture)
                {
                    kinds.Add(item.Kind);
                }
            }
        }

        return kinds;
    }

    /// <summary>The block uploads a state's enemies add: Kraid's room backdrop where Kraid is placed.</summary>
    private static IEnumerable<AppearanceOption> Of(RoomBlockSheetInputs inputs, RoomStateSettings state)
    {
        if (state.EnemyPopulation.Placements.Span.Any(record =>
            record.DefinitionId == EnemyDefinitionId.Kraid))
        {
            yield return new AppearanceOption(
                Artwork.AppearanceInputSpellings.KraidBackdrop,
                "shown",
                new BgCharacterUpload(RoomBgArtwork.KraidBackdrop, BgCharacterSet.Tiles, 0x3F0,
                    inputs.Bosses.KraidBackground.RoomBackgroundTiles.Characters));
        }
    }

    /// <summary>
    /// The animated-tile frames a state plays: its effects' block animations, then the Tourian
    /// statues' unlocking frames that land among the tiles where the state runs them.
    /// </summary>
    private static IEnumerable<AnimatedCharacterPlacement> AnimatedFrames(
        RoomBlockSheetInputs inputs, RoomStateSettings state)
    {
        // A state with no Fx plays no block animations.
        foreach (var effect in state.Fx?.Effects ?? Array.Empty<RoomEffectDefinition>())
        {
            foreach (var animation in effect.BlockAnimations)
            {
                foreach (var frame in AnimatedTiles(inputs, animation))
                {
                    yield return frame;
                }
            }
        }

        // Statue frames come after every effect's frames.
        if (state.SetupBehavior == RoomSetupBehavior.RunStatueUnlockingAnimations)
        {
            foreach (var statue in TourianStatueAnimatedTilePrograms.All)
            {
                var destination = AnimatedTileVramDestinations.WordOf(
                    TourianStatueAnimatedTilePrograms.ObjectOf(statue.Statue));
                // Statues whose destination word falls outside the tile characters are skipped, so
                // only frames landing among the tiles reach the block sheet.
                if (!BgCharacterWords.AmongTiles(destination))
                {
                    continue;
                }

                foreach (var picture in RoomFxBlockAnimationPictures.TourianStatuePictures)
                {
                    yield return AnimatedCharacterPlacement.At(statue.Picture(picture), destination,
                        RoomFxBlockAnimationPictures.TourianStatuePicture(inputs.AnimatedTiles, statue.Statue, picture));
                }
            }
        }
    }

    /// <summary>Crocomire's melting bands, each illustration's six undissolved bands in melting order.</summary>
    private static IEnumerable<AnimatedCharacterPlacement> CrocomireMeltBandFrames(RoomBlockSheetInputs inputs)
    {
        var artwork = inputs.Bosses.CrocomireMelting;
        foreach (var illustration in MeltingOrder)
        {
            // The image is materialised once and shared by all six band slices.
            var image = artwork.Characters(illustration).ToArray();
            // Six bands per illustration make twelve frames across the two illustrations in
            // MeltingOrder.
            for (var band = 0; band < 6; band++)
            {
                yield return AnimatedCharacterPlacement.Of(
                    CrocomireMeltBands.Undissolved(illustration, band),
                    BgCharacterSet.Tiles,
                    CrocomireMeltDissolve.BandFirstCharacter(band),
                    CrocomireMeltDissolve.BandCharacters(image, band));
            }
        }
    }

    /// <summary>The ordinary picture of a library background, then one per door that shows it differently.</summary>
    private static IEnumerable<LibraryBackgroundPicture> DoorVariants(LibraryBackgroundProgram program)
    {
        // Ordinary always comes first, so a background with no picture doors still yields exactly
        // one picture.
        var pictures = new List<LibraryBackgroundPicture> { LibraryBackgroundPicture.Ordinary };
        pictures.AddRange(program.Background.PictureDoors.Select(LibraryBackgroundPicture.Of));
        return pictures;
    }

    /// <summary>Runs a library background program into VRAM and reads back the picture it leaves.</summary>
    private static RoomBackgroundMap Replay(RoomBlockSheetInputs inputs, TilesetDefinition tileset,
        LibraryBackgroundProgram program, LibraryBackgroundPicture door, bool pagesStacked)
    {
        var content = Loaded(inputs, tileset);
        var vram = new SnesVram();
        LibraryBackgroundReplay.Execute(vram, program, door, new LibraryBackgroundArtwork
        {
            TilemapArt = inputs.BackgroundTilemaps,
            SkyArt = inputs.Skies,
            HudArt = inputs.Hud,
            CharacterArt = inputs.Characters,
        }, default(ReadOnlyMemory<byte>));
        // This reads 2048 words from VRAM word 0x4800 through 0x4FFF. The stacking flag must match
        // the one the state's effects imply, or the period's shape differs from what the game
        // shows.
        var period = RoomBackgroundImageGeometry.AsShown(
            RoomBackgroundImageGeometry.OnePeriod(Enumerable.Range(0, 2048)
                .Select(word => vram.ReadWord(0x4800 + word))
                .ToArray()),
            pagesStacked);
        // WidthTiles comes from the measured period and replaces the record's default of 32.
        return new RoomBackgroundMap(RoomBackgroundImage.NameOf(program.Background, door, tileset), period.Words, content)
        {
            WidthTiles = period.WidthTiles,
        };
    }

    /// <summary>Whether a state plays the effect that stacks its background pages.</summary>
    private static bool StacksBackgroundPages(RoomStateSettings state)
        => (state.Fx?.Effects ?? Array.Empty<RoomEffectDefinition>())
            .Any(record => record.Type == RoomFxType.ScrollingSky);

    /// <summary>The tile-word writers each enemy draws with.</summary>
    private static readonly Dictionary<EnemyDefinitionId, TileWordWriter[]> EnemyWriters =
        new Dictionary<EnemyDefinitionId, TileWordWriter[]>
        {
            [EnemyDefinitionId.TorizoChozo] = new[] { TileWordWriter.TorizoChozoTalk },
            [EnemyDefinitionId.CeresEscapeDoor] = new[] { TileWordWriter.CeresEscapeText },
        };

    /// <summary>One tileset's bank uploads and tile painting.</summary>
    internal sealed class TilesetUploads(bool ceres, RoomBlockSheetInputs inputs)
    {
        private readonly List<AppearanceOption> options = new();
        private readonly HashSet<InWorldCollectibleKind> placedCollectibles = new();
        private readonly Dictionary<string, RoomBackgroundMap> backgrounds =
            new(StringComparer.Ordinal);
        private readonly List<AppearanceOption> bg3Options = new();
        private bool drawsOverTileset;
        private BgArtworkBindings? bg3Content;

        internal IEnumerable<RoomBackgroundMap> Backgrounds => this.backgrounds.Values;

        /// <summary>Adds a library background; places of one name print one picture.</summary>
        internal void AddBackground(RoomBackgroundMap background)
        {
            // TryAdd keeps the first map under a name. A later map of that name passes only with
            // equal width and equal words; its Content is never compared and is dropped.
            if (!this.backgrounds.TryAdd(background.Name, background)
                && (this.backgrounds[background.Name].WidthTiles != background.WidthTiles
                    || !this.backgrounds[background.Name].Words.AsSpan().SequenceEqual(background.Words)))
            {
                throw new InvalidDataException(
                    $"Rooms show library background {background.Name} in two ways; it has one picture.");
            }
        }

        /// <summary>The tile-word writers the tileset's rooms' enemies draw with.</summary>
        internal HashSet<TileWordWriter> Writers { get; } = new();

        /// <summary>
        /// The uploads Ceres Ridley's arena load makes under the tileset's blocks; null until a
        /// room draws its blocks over it.
        /// </summary>
        internal IReadOnlyList<BgCharacterUpload>? ArenaLoad { get; private set; }

        /// <summary>The encounter looks uploaded with Ceres Ridley's arena load.</summary>
        internal IReadOnlyList<AppearanceOption> RidleyLooks { get; private set; } = Array.Empty<AppearanceOption>();

        /// <summary>The uploads the room's blocks stand under; the tileset's own until the
        /// arena load is drawn mid-load instead.</summary>
        internal IReadOnlyList<AppearanceOption> BlockOptions =>
            this.ArenaLoad == null ? this.options : this.RidleyLooks;

        /// <summary>Records blocks that stand under the tileset's own character artwork.</summary>
        internal void DrawBlocksOverTileset()
        {
            // A non-null ArenaLoad means an earlier state of this tileset drew over the arena.
            if (this.ArenaLoad != null)
            {
                throw new InvalidDataException("A tileset of Ceres Ridley's arena is loaded by a " +
                    "room that draws its blocks over the tileset's characters.");
            }

            this.drawsOverTileset = true;
        }

        /// <summary>Records blocks that stand mid-load, under Ceres Ridley's arena artwork.</summary>
        internal void DrawBlocksOverArena(
            IReadOnlyList<BgCharacterUpload> loaded,
            IReadOnlyList<AppearanceOption> looks)
        {
            if (this.drawsOverTileset)
            {
                throw new InvalidDataException("A tileset of Ceres Ridley's arena is loaded by a " +
                    "room that draws its blocks over the tileset's characters.");
            }

            // Only each upload's identity and first character are compared, in order, for both the
            // arena load and the looks. Two states that place the same artwork at the same
            // characters pass even if their bytes differ.
            if (this.ArenaLoad is { } seen
                && (!seen.Select(PagePlacement.Of).SequenceEqual(loaded.Select(PagePlacement.Of))
                    || !this.RidleyLooks.Select(option => PagePlacement.Of(option.Upload)).SequenceEqual(
                        looks.Select(option => PagePlacement.Of(option.Upload)))))
            {
                throw new InvalidDataException("Two states of Ceres Ridley's arena " +
                    "load different artwork under its blocks.");
            }

            // The first state's arena load is kept; later ones have already been shown to match
            // it.
            this.ArenaLoad ??= loaded;
            // The first recorded looks are kept. Because later looks must match them, an empty
            // first list can only be followed by empty ones.
            if (this.RidleyLooks.Count == 0)
            {
                this.RidleyLooks = looks;
            }
        }

        /// <summary>
        /// Gets the BG3 artwork the tileset's first room recorded; false until one has.
        /// </summary>
        internal bool TryGetBg3Content([NotNullWhen(true)] out BgArtworkBindings? content)
        {
            content = this.bg3Content;
            return content != null;
        }

        /// <summary>The room effects whose BG3 characters this bank uploads.</summary>
        internal HashSet<RoomFxType> FxTypes { get; } = new();

        /// <summary>The effect-block characters BG3 holds, per drawing effect.</summary>
        internal IReadOnlyList<AppearanceOption> Bg3Options => this.bg3Options;

        /// <summary>Records the first room's BG3 artwork, and the overlay characters of every effect a room plays.</summary>
        internal void AddBg3(BgArtworkBindings content, IEnumerable<RoomFxType> effects)
        {
            // Only the first state's BG3 content is kept. Later states of the tileset add effects
            // but never change this artwork.
            this.bg3Content ??= content;
            foreach (var type in effects)
            {
                // An effect's characters are expanded only the first time this tileset meets it.
                // Later states playing the same effect add nothing.
                if (!this.FxTypes.Add(type))
                {
                    continue;
                }

                foreach (var frame in RoomBlockUploads.EffectCharacters(this.Inputs, type))
                {
                    AddOnce(this.bg3Options, frame.Option);
                }
            }
        }

        /// <summary>The artwork behind the tileset's word writers; null until a room places a writer.</summary>
        internal BgArtworkBindings? WordContent { get; private set; }

        /// <summary>
        /// The uploads behind the word artwork's page placements — Ceres Ridley's arena load where
        /// the first writing room draws its blocks over it; empty otherwise.
        /// </summary>
        internal IReadOnlyList<BgCharacterUpload> WordUploads { get; private set; } = Array.Empty<BgCharacterUpload>();

        /// <summary>Adds the tile-word writers a room's enemies draw with; the first room's word artwork is kept.</summary>
        internal void AddWriters(IEnumerable<TileWordWriter> writers, BgArtworkBindings content,
            IReadOnlyList<BgCharacterUpload> uploads)
        {
            this.Writers.UnionWith(writers);
            // The first writing room's artwork and uploads stay even if a later writing room draws
            // over different characters. Writers from every room are still unioned.
            if (this.WordContent == null)
            {
                this.WordContent = content;
                this.WordUploads = uploads;
            }
        }

        /// <summary>Whether this tileset is part of Ceres station.</summary>
        internal bool Ceres { get; } = ceres;

        /// <summary>The installed artwork the uploads are read from.</summary>
        private RoomBlockSheetInputs Inputs { get; } = inputs;

        /// <summary>The block-word uploads, each once, in the order rooms require them.</summary>
        internal IReadOnlyList<AppearanceOption> Options => this.options;

        /// <summary>The uploads' character runs, in the order rooms require them.</summary>
        internal IEnumerable<BgCharacterUpload> Uploads => this.options.Select(option => option.Upload);

        /// <summary>
        /// The object pool graphics the tileset's rooms' in-world collectibles stand on, in
        /// upload order.
        /// </summary>
        internal IReadOnlyList<RoomObjectDynamicCollectibleGraphic> Collectibles
            => this.placedCollectibles
                .OrderBy(DynamicCollectibleGraphics.UploadOrder)
                .Select(DynamicCollectibleGraphics.Get)
                .ToArray();

        /// <summary>
        /// Records one in-world collectible a room places; Ceres rooms place none.
        /// </summary>
        internal void Place(InWorldCollectibleKind kind)
        {
            // Because the Ceres flag is fixed per tileset, a single collectible in any of its
            // rooms stops the extraction.
            if (this.Ceres)
            {
                throw new InvalidDataException(
                    $"A Ceres room places collectible {kind}, but Ceres rooms place no collectibles.");
            }

            this.placedCollectibles.Add(kind);
        }

        /// <summary>Adds an upload, placing a tile option's character run once.</summary>
        internal void Add(AppearanceOption option) => AddOnce(this.options, option);

        private static void AddOnce(List<AppearanceOption> known, AppearanceOption option)
        {
            // Two options count as one when input, value, identity, character set and first
            // character all match. The character bytes are not compared, and the scan is linear in
            // the options already kept.
            if (!known.Any(other => other.Input == option.Input && other.Value == option.Value
                && other.Upload.Identity == option.Upload.Identity
                && other.Upload.Set == option.Upload.Set
                && other.Upload.FirstCharacter == option.Upload.FirstCharacter))
            {
                known.Add(option);
            }
        }

        /// <summary>Adds one animated frame's character run to the bank's uploads.</summary>
        internal void AddAnimated(AnimatedCharacterPlacement frame) => this.Add(Ensure.NotNull(frame).Option);
    }

    /// <summary>A library background or sky tilemap by name, with the artwork its words draw from.</summary>
    internal sealed record RoomBackgroundMap(string Name, ushort[] Words, BgArtworkBindings Content)
    {
        /// <summary>
        /// This default holds for sky maps; Replay sets its own width.
        /// </summary>
        internal int WidthTiles { get; init; } = 32;
    }

    /// <summary>Where one upload lands: its artwork and first character.</summary>
    private readonly record struct PagePlacement(BgArtworkIdentity Identity, int FirstCharacter)
    {
        /// <summary>
        /// Only identity and first character are kept, which is what arena comparisons rely on.
        /// </summary>
        internal static PagePlacement Of(BgCharacterUpload placement)
            => new(placement.Identity, placement.FirstCharacter);
    }

    /// <summary>The enemy tile-word writers a state's enemies draw with.</summary>
    private static IEnumerable<TileWordWriter> WritersIn(RoomStateSettings state)
        => state.EnemyPopulation.Placements.ToArray()
            .SelectMany(record => EnemyWriters.TryGetValue(record.DefinitionId, out var writers)
                ? writers
                : Array.Empty<TileWordWriter>())
            .Distinct();

    /// <summary>Whether a room state draws its blocks over the arena artwork Ceres Ridley's fight loads.</summary>
    internal static bool DrawsBlocksOverArenaCharacters(RoomStateSettings state)
        => RoomBehaviorPictureDefinitions.CeresRidleyArenaStates.Contains(
            Ensure.NotNull(state));

    /// <summary>Each upload Ceres Ridley's arena load carries, the bosses' graphics set sprites in staging.</summary>
    private static IEnumerable<BgCharacterUpload> ArenaLoadUploads(
        RoomBlockSheetInputs inputs, RoomStateSettings state)
    {
        // Members come from the state's enemy graphics set, in its layout order.
        var members = GraphicsSetCharacterLayout.Of(RoomEnemyGraphicsSetLists.MembersOf(
            RoomEnemyGraphicsSetLists.Of(state)))
            .Members;
        for (var member = 0; member < members.Count; member++)
        {
            var tiles = members[member].Member.TilesIn(inputs.Objects.Enemies);
            // StagingOffset counts bytes and is divided by 32 to count characters from 0xC0, so an
            // offset of 0x400 lands at 0xC0 + 0x20 = 0xE0. Integer division drops any remainder
            // below 32.
            yield return new BgCharacterUpload(
                new BgArtworkIdentity(members[member].Member.Name + " set tiles"),
                BgCharacterSet.Tiles, 0xC0 + members[member].StagingOffset / 32, tiles);
        }
    }

    /// <summary>
    /// The encounter looks a state's enemies show that are not loaded with their graphics set,
    /// one upload per copy each look's steps make; each upload's identity names the encounter,
    /// look and copy.
    /// </summary>
    private static IEnumerable<AppearanceOption> EncounterLookOptions(
        RoomBlockSheetInputs inputs, RoomStateSettings state)
    {
        foreach (var encounter in EncounterLookUploads.Of(RoomEnemyGraphicsSetLists.MembersOf(
            RoomEnemyGraphicsSetLists.Of(state))))
        {
            // Encounters with no shown-as look, or not shown in this state, add no looks.
            if (EncounterLookUploads.ShownAs(encounter) is not { } shownAs)
            {
                continue;
            }

            if (!EncounterLookUploads.ShownIn(encounter, state))
            {
                continue;
            }

            var steps = EncounterLookUploads.Steps(encounter, inputs.Objects);
            // Looks already loaded with the graphics set need no separate upload.
            foreach (var look in steps.Looks.Where(look => !look.IsLoaded))
            {
                var appearance = new EncounterLookAppearance(new EncounterLook(shownAs, look.Name));
                var copies = steps.CopiesThrough(look).ToArray();
                // Each copy is a separate upload with its own first character. The copy index in
                // the identity keeps copies apart.
                for (var copy = 0; copy < copies.Length; copy++)
                {
                    yield return new AppearanceOption(
                        appearance,
                        "shown",
                        new BgCharacterUpload(
                            new BgArtworkIdentity($"{encounter} look {look.Name} copy {copy}"),
                            BgCharacterSet.Tiles,
                            copies[copy].FirstCharacter,
                            copies[copy].Characters));
                }
            }
        }
    }

    /// <summary>The standard HUD tiles, uploaded as BG3 characters.</summary>
    internal static BgCharacterUpload HudCharacters(RoomBlockSheetInputs inputs)
        => new(BgArtworkIdentity.Asset(InstalledArtworkId.StandardHudTiles),
            BgCharacterSet.Layer3, 0, Ensure.NotNull(inputs).Hud.Bytes.Slice(0, 4096));

    /// <summary>The room effects one room state plays on its overlay layer.</summary>
    private static IEnumerable<RoomFxType> EffectsIn(RoomStateSettings state)
        => (state.Fx?.Effects ?? Array.Empty<RoomEffectDefinition>())
            .Select(record => record.Type)
            .Where(RoomFxOverlayState.ShowsOnOverlay)
            .Distinct();

    /// <summary>
    /// One overlay effect's character artwork, its animated-tile frames; empty for an effect
    /// with no block animation on the overlay.
    /// </summary>
    internal static IEnumerable<AnimatedCharacterPlacement> EffectCharacters(
        RoomBlockSheetInputs inputs, RoomFxType type)
    {
        // An effect with no overlay loop yields no frames, so AddBg3 records the type without any
        // characters.
        if (BlockAnimationLoops.OnEffectOverlay(type) is not { } mechanics)
        {
            yield break;
        }

        for (var frame = 0; frame < mechanics.Frames.Count; frame++)
        {
            yield return Animated(inputs, mechanics.Frames[frame].Frame,
                RoomFxBlockAnimationLoops.Image(mechanics, frame),
                mechanics.PictureByteCount,
                AnimatedTileVramDestinations.WordOf(mechanics));
        }
    }

    /// <summary>The artwork a tileset's rooms load: the HUD characters and the room's character loads.</summary>
    internal static BgArtworkBindings Loaded(RoomBlockSheetInputs inputs, TilesetDefinition tileset)
    {
        // Binding order is HUD first, then the common room elements, then the tileset's
        // characters, following LoadUploads.
        var content = new BgArtworkBindings();
        HudCharacters(inputs).BindTo(content);
        foreach (var upload in LoadUploads(inputs, tileset))
        {
            upload.BindTo(content);
        }

        return content;
    }

    /// <summary>
    /// The artwork a boss-room state's scene holds: the tileset's loads and HUD artwork, the
    /// state's block uploads and its animated-tile frames.
    /// </summary>
    internal static BossRoomCharacters ShownUnderBoss(
        RoomBlockSheetInputs inputs, RoomStateSettings state)
    {
        Ensure.NotNull(inputs);
        Ensure.NotNull(state);
        var tileset = RoomTilesets.Get(state.GraphicsSet);
        var artwork = Loaded(inputs, tileset);
        var animated = new List<AnimatedCharacterPlacement>();
        animated.AddRange(AnimatedFrames(inputs, state)
            .Where(frame => frame.Set == BgCharacterSet.Tiles));
        // This applies the same Crocomire test as ByTileset, so a boss-room scene holds the melt
        // bands the tileset sheet uploads.
        animated.AddRange(state.EnemyPopulation.Placements.Span.Any(record =>
            record.DefinitionId == EnemyDefinitionId.Crocomire)
                ? CrocomireMeltBandFrames(inputs) : Array.Empty<AnimatedCharacterPlacement>());
        // HUD characters go last in this upload list, while Loaded binds them first. The two
        // orders differ.
        return new BossRoomCharacters(
            tileset,
            artwork,
            LoadUploads(inputs, tileset).Append(HudCharacters(inputs)).ToArray(),
            new List<BgCharacterUpload>(Of(inputs, state)
                .Select(option => option.Upload)),
            animated.ToArray());
    }

    /// <summary>
    /// A room's character loads: the common room elements at character 0x280, then the
    /// tileset's own characters at 0.
    /// </summary>
    internal static IReadOnlyList<BgCharacterUpload> LoadUploads(RoomBlockSheetInputs inputs, TilesetDefinition tileset)
    {
        Ensure.NotNull(inputs);
        // Common elements come first in this list although they start at 0x280. Callers that bind
        // in list order see them before the tileset's characters at 0.
        return new[]
        {
            new BgCharacterUpload(RoomBgArtwork.CommonRoomElements, BgCharacterSet.Tiles, 0x280,
                inputs.Characters.Cre.Characters),
            new BgCharacterUpload(RoomBgArtwork.Tileset(tileset.Characters),
                BgCharacterSet.Tiles, 0, inputs.Characters.Get(tileset.Characters).Characters),
        };
    }

    /// <summary>
    /// The frames an animated tile object redefines: 32-byte treadmill frames, and the lava or
    /// acid, waterfall and spore loops; none for other objects.
    /// </summary>
    private static IEnumerable<AnimatedCharacterPlacement> AnimatedTiles(
        RoomBlockSheetInputs inputs, BlockAnimation animatedObject)
    {
        // Treadmill frames always use 32-byte pictures and their own image lookup. The other loops
        // take their size from the mechanics.
        if (animatedObject is BlockAnimation.WreckedShipTreadmillLeftwards or
            BlockAnimation.WreckedShipTreadmillRightwards)
        {
            var treadmill = RoomFxBlockAnimationLoops.Require(animatedObject);
            for (var frame = 0; frame < treadmill.Frames.Count; frame++)
            {
                yield return Animated(inputs, treadmill.Frames[frame].Frame,
                    RoomFxBlockAnimationLoops.TreadmillImage(treadmill, frame), 32,
                    AnimatedTileVramDestinations.WordOf(animatedObject));
            }

            yield break;
        }

        // Any other block animation contributes no frames.
        if (animatedObject is not (BlockAnimation.Lava or BlockAnimation.Acid or BlockAnimation.MaridiaSandFalling
            or BlockAnimation.Spores))
        {
            yield break;
        }

        var mechanics = RoomFxBlockAnimationLoops.Require(animatedObject);
        for (var frame = 0; frame < mechanics.Frames.Count; frame++)
        {
            yield return Animated(inputs, mechanics.Frames[frame].Frame,
                RoomFxBlockAnimationLoops.Image(mechanics, frame),
                mechanics.PictureByteCount,
                AnimatedTileVramDestinations.WordOf(animatedObject));
        }
    }

    /// <summary>One animated-tile frame's placement at its VRAM word.</summary>
    private static AnimatedCharacterPlacement Animated(RoomBlockSheetInputs inputs, ArtworkFrame frame,
        AnimatedTileImage image, int byteCount, int firstWord)
        => AnimatedCharacterPlacement.At(frame, firstWord, Frame(inputs, image, byteCount));

    /// <summary>A frame's character bytes, read from the installed media.</summary>
    private static ReadOnlyMemory<byte> Frame(RoomBlockSheetInputs inputs, AnimatedTileImage image,
        int byteCount)
        => RoomFxBlockAnimationPictures.TryResolve(inputs.AnimatedTiles, image, byteCount, out var picture)
            ? picture
            : throw new InvalidDataException(
                $"Installed animated tiles hold no {byteCount}-byte picture {image}.");
}

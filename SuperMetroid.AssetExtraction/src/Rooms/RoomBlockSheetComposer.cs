/*
 * Turns each tileset's room uploads into shaded sprite sheets: a 16-pixel atlas of block and
 * collectible pictures, one whole image per background map, and the written, room-effect, HUD,
 * message box and optional floor sheets. The public Compose groups uploads by tileset, composes
 * every tileset in parallel into its own slot, then copies the slots into per-kind dictionaries in
 * the tilesets' order. The private Compose gathers Picture records from shown blocks under each
 * appearance assignment, from collectible looks and from background cells, then paints them all
 * onto one atlas. PerTile and CellsOf turn runs and tilemap words into the per-tile bytes a
 * picture paints.
 */
using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using SuperMetroid.AssetExtraction.Video;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Composes every per-tileset room sheet: block and collectible pictures, backgrounds,
/// and the written, room-effect, HUD, message box and floor sheets.
/// </summary>
internal static partial class RoomBlockSheetComposer
{
    /// <summary>
    /// Pictures per atlas row; with 16-pixel pictures every atlas is 32 × 16 = 512 pixels wide.
    /// </summary>
    private const int SheetColumns = 32;

    /// <summary>
    /// Builds every sheet for every tileset and throws on null arguments; a failure inside any
    /// tileset's composition surfaces from Parallel.For wrapped in an AggregateException.
    /// </summary>
    internal static RoomSheetComposition Compose(RoomBlockSheetInputs inputs, RoomBlockInventory inventory)
    {
        Ensure.NotNull(inputs);
        Ensure.NotNull(inventory);
        var tilesets = RoomBlockUploads.ByTileset(inputs);
        var blocks = RoomBlockComposition.Of(inputs, tilesets);
        // Snapshotted into an array so that the parallel workers and the later sequential fill
        // index the same tileset at the same position.
        var order = tilesets.ToArray();

        // The tilesets that carry a floor sheet.
        var floored = new HashSet<TilesetDefinition>();
        // Looked up once per tileset inside the parallel loop; a set makes each lookup a hash
        // check and makes a repeated id harmless.
        foreach (var id in RoomBlockUploads.FloorTilesets())
        {
            floored.Add(id);
        }

        // Every tileset's pictures, composed on its own.
        var composedTilesets = new TilesetPictures[order.Length];
        // Each iteration only reads the shared inputs and writes only its own slot,
        // composedTilesets[index]; the dictionaries are filled afterwards on one thread.
        Parallel.For(0, order.Length, index =>
        {
            var (tileset, uploads) = order[index];
            var shades = RoomSheetShades.Room(inputs, tileset);
            // The block composition is looked up by tileset.Blocks, and only the blocks the
            // inventory shows for this tileset are pictured.
            var composed = Compose(inputs, tileset, uploads, blocks[tileset.Blocks], inventory.Shown(tileset));
            // Block, background and floor sheets take the room shades, while the written,
            // room-effect and HUD sheets each take their own. Written is null where the uploads
            // have no WordContent, and Floor is null for a tileset outside the floor set.
            composedTilesets[index] = new TilesetPictures(
                ShadedSheets.With(composed.Sheet, shades),
                composed.Appearances,
                order[index].Value.Backgrounds
                    .Select(background => KeyValuePair.Create(
                        background.Name,
                        RoomSheetShades.With(ComposeBackground(inputs, tileset, background, composed.Cells[background.Name]), shades)))
                    .ToArray(),
                uploads.WordContent is { } words
                    ? RoomSheetShades.With(
                        WrittenPictureSheetComposer.Compose(inputs, tileset, uploads, uploads.Writers, words),
                        RoomSheetShades.Written(inputs, uploads.Writers))
                    : null,
                RoomSheetShades.With(WrittenPictureSheetComposer.ComposeRoomEffects(inputs, tileset, uploads), RoomSheetShades.RoomEffects(inputs, tileset)),
                ShadedSheets.With(WrittenPictureSheetComposer.ComposeHud(inputs, tileset, uploads), RoomSheetShades.Hud(inputs)),
                MessageBoxSheetComposer.Compose(inputs, tileset),
                floored.Contains(tileset) ? ShadedSheets.With(RoomFloorSheetComposer.Compose(inputs, tileset), shades) : null);
        });

        // The maps fill here, one tileset after another in their own order.
        var sheets = new Dictionary<TilesetDefinition, ComposedSpriteSheet>();
        var appearances = new Dictionary<TilesetDefinition, RoomBlockAppearances>();
        var backgrounds = new Dictionary<string, ComposedRoomBackground>(StringComparer.Ordinal);
        var written = new Dictionary<TilesetDefinition, ComposedWrittenPictureSheet>();
        var roomEffects = new Dictionary<TilesetDefinition, ComposedWrittenPictureSheet>();
        var hud = new Dictionary<TilesetDefinition, ComposedSpriteSheet>();
        var messages = new Dictionary<TilesetDefinition, ComposedSpriteSheet>();
        var floorSheets = new Dictionary<TilesetDefinition, ComposedSpriteSheet>();

        // Runs only after every worker has finished, adding the results in the tilesets' array
        // order.
        for (var index = 0; index < order.Length; index++)
        {
            var tileset = order[index].Key;
            var pictures = composedTilesets[index];

            sheets.Add(tileset, pictures.Blocks);
            appearances.Add(tileset, pictures.Appearances);

            foreach (var (name, background) in pictures.Backgrounds)
            {
                // Backgrounds are keyed by name alone across all tilesets, so Add throws if two
                // tilesets yield a background of the same name.
                backgrounds.Add(name, background);
            }

            // Only tilesets that produced a written sheet or a floor sheet get an entry in those
            // two maps; every other map gets one entry per tileset.
            if (pictures.Written is { } words)
            {
                written.Add(tileset, words);
            }

            roomEffects.Add(tileset, pictures.RoomEffects);
            hud.Add(tileset, pictures.Hud);
            messages.Add(tileset, pictures.MessageBox);

            if (pictures.Floor is { } floor)
            {
                floorSheets.Add(tileset, floor);
            }
        }

        return new RoomSheetComposition(sheets, appearances, backgrounds, written, roomEffects, hud, messages, floorSheets);
    }

    /// <summary>
    /// One background map painted, tile by tile, over the characters its tileset's
    /// rooms load, as a single image.
    /// </summary>
    private static ComposedRoomBackground ComposeBackground(
        RoomBlockSheetInputs inputs,
        TilesetDefinition tileset,
        RoomBlockUploads.RoomBackgroundMap background,
        IReadOnlyList<RoomBackgroundCell> cells)
    {
        // Uploads that share an identity collapse to the first one's bytes. A tile whose artwork
        // is not among these keys makes the indexer in the loop throw KeyNotFoundException.
        var loaded = RoomBlockUploads.LoadUploads(inputs, tileset)
            .GroupBy(placement => placement.Identity)
            .ToDictionary(group => group.Key, group => group.First().Bytes);
        var colours = RoomStaticPaletteImage.Colours(inputs.Palettes.Get(tileset.Palette));
        // Sized from the word count and the width in tiles, since each word paints one 8×8 tile.
        var canvas = new RoomTileCanvas(
            RoomBackgroundImageGeometry.ImageSize(background.Words.Length, background.WidthTiles));
        // Collects the colour groups painted across every tile and ends up on the single frame.
        var groups = ImageColourGroupPainting.None;

        for (var entry = 0; entry < background.Words.Length; entry++)
        {
            var word = new SnesBgTilemapWord(background.Words[entry]);
            var tile = word.CharacterIndex;

            // Asks the background's content which upload shows this one character; a character
            // with nothing loaded over it is treated as a data error, not as a blank tile.
            if (!background.Content.TryShowing(BgCharacterSet.Tiles, tile, 1, out var shown))
            {
                throw new InvalidDataException(
                    $"Room background {background.Name} reads tile character {tile}, which its room loads nothing over.");
            }

            // Word n lands at tile column n mod width and tile row n / width, 8 pixels apiece: on
            // a 32-tile-wide map, word 33 paints at (8, 8). The slice starts WordOffset × 2 bytes
            // in, because the offset counts 16-bit words, and takes the tile's 32 bytes.
            groups = ImageColourGroupPainting.Union(
                groups,
                canvas.PaintTile(
                    entry % background.WidthTiles * 8,
                    entry / background.WidthTiles * 8,
                    word,
                    loaded[shown.Artwork].Span.Slice(shown.WordOffset * 2, 32),
                    colours));
        }

        // The whole canvas is one frame named "image", with its corner and origin at zero.
        var canvases = new Dictionary<string, SpriteSheetFrameDocument>(StringComparer.Ordinal)
        {
            ["image"] = new SpriteSheetFrameDocument
            {
                Corner = default,
                Size = canvas.Size,
                Origin = default,
                ColourGroups = groups,
            },
        };

        return new ComposedRoomBackground(
            canvas.ToSplitRoomSheet(colours, canvases, RoomTileCanvas.EveryFrame(canvases), SpriteImageColours.Background),
            canvas.Size,
            cells);
    }

    /// <summary>
    /// The pictures of every shown block under every assignment, every collectible look
    /// and every background cell the appearances touch, laid out on one sheet.
    /// </summary>
    private static ComposedBlocks Compose(
        RoomBlockSheetInputs inputs,
        TilesetDefinition tileset,
        RoomBlockUploads.TilesetUploads uploads,
        RoomBlockComposition blocks,
        IReadOnlySet<int> shownBlocks)
    {
        // The characters the tileset's rooms load.
        var loadUploads = RoomBlockUploads.LoadUploads(inputs, tileset);
        // Bindings of the rooms' own load, used for background cells and, when the tileset has no
        // arena load, for blocks as well.
        var loaded = new BgArtworkBindings();
        foreach (var placement in loadUploads)
        {
            placement.BindTo(loaded);
        }

        // Every upload's bytes by identity: the load, every option's, the arena's and Ridley's looks.
        var options = new AppearanceOptions(uploads.Options);
        var candidateBytes = new Dictionary<BgArtworkIdentity, ReadOnlyMemory<byte>>();
        // The indexer overwrites, so where two uploads share an identity the later source wins:
        // first the load, then the options, then the arena load, then Ridley's looks, and the
        // collectibles are set further down.
        foreach (var placement in loadUploads.Concat(options.All.Select(option => option.Upload))
            .Concat(uploads.ArenaLoad ?? [])
            .Concat(uploads.RidleyLooks.Select(option => option.Upload)))
        {
            candidateBytes[placement.Identity] = placement.Bytes;
        }

        // Blocks are shown over the arena's load where the tileset has one, else over the rooms' own.
        var blockOptions = new AppearanceOptions(uploads.BlockOptions);
        var blockOver = loaded;
        // A tileset with an arena load shows its blocks over fresh bindings built from that load
        // alone, while its background cells still use the rooms' load.
        if (uploads.ArenaLoad is { } arenaLoad)
        {
            blockOver = new BgArtworkBindings();
            foreach (var placement in arenaLoad)
            {
                placement.BindTo(blockOver);
            }
        }

        // One palette's colours serve every tile painted on this tileset's atlas.
        var colours = RoomStaticPaletteImage.Colours(inputs.Palettes.Get(tileset.Palette));
        var pictures = new Dictionary<string, Picture>(StringComparer.Ordinal);

        // One slot per block the composition records; a block that is never shown keeps an empty
        // list.
        var blockInputs = NoInputs(blocks.Characters.Count);

        // Ascending order fixes the order in which block pictures enter the dictionary.
        foreach (var block in shownBlocks.Order())
        {
            // The unsigned cast also rejects negatives: block -1 becomes 4294967295, which is at
            // least any count.
            if ((uint)block >= (uint)blocks.Characters.Count)
            {
                throw new InvalidDataException(
                    $"A room of tileset {RoomBlockSheet.NameOf(tileset)} shows block {block}, past the {blocks.Characters.Count} blocks its rooms load.");
            }

            var runs = blocks.Characters.RunsOf(block);
            var tiles = blocks.TilesOf(block).ToArray();

            // Adds a picture for each assignment that shows every run, and returns the inputs that
            // the block's runs have over the options.
            blockInputs[block] = ComposeBlocks(
                block, runs, tiles, blockOptions, blockOver, ref pictures);
        }

        // Each collectible's graphic, baked once per look: the first look off its
        // first four tiles, every other look off the next four.
        foreach (var collectible in uploads.Collectibles)
        {
            var art = RoomBgArtwork.Collectible(collectible.Kind);
            // The collectible's own tiles are registered as candidate bytes, so its pictures are
            // painted like those of any upload.
            candidateBytes[art] = collectible.Tiles;

            foreach (CollectibleLook look in Enum.GetValues<CollectibleLook>())
            {
                // The default look reads cells 0 to 3 and every other look reads cells 4 to 7, so
                // PaletteOffsets is indexed up to 7 whenever a non-default look exists.
                var size = look != default ? 1 : 0;
                var cellTiles = new BackgroundTile[4];
                var cellShown = new BgArtworkShown[4];

                for (var index = 0; index < cellTiles.Length; index++)
                {
                    var cell = size * 4 + index;

                    cellTiles[index] = new BackgroundTile(cell, collectible.PaletteOffsets.Span[cell], false);
                    // WordOffset counts 16-bit words, hence half a character's byte size per cell:
                    // cell 5 starts five characters into the collectible's bytes.
                    cellShown[index] = new BgArtworkShown(
                        art,
                        cell * BgCharacterSets.CharacterBytes(BgCharacterSet.Tiles) / 2);
                }

                // Add throws if two collectible kind and look pairs produce the same picture name.
                pictures.Add(
                    RoomBlockPictureNames.OfCollectible(new CollectiblePicture(collectible.Kind, look)),
                    new Picture(cellTiles, cellShown));
            }
        }

        var cells = new Dictionary<string, IReadOnlyList<RoomBackgroundCell>>(StringComparer.Ordinal);

        // Every background gets a cell list under its name, even an empty one, so the lookup of
        // composed.Cells in the public Compose finds each of them.
        foreach (var background in uploads.Backgrounds)
        {
            var backgroundCells = new List<RoomBackgroundCell>();
            // Words become tiles and then 2×2 cells in the order CellsOf yields them, and the cell
            // numbers below index that order.
            var backgroundTiles = CellsOf(BackgroundTileWords.ToTiles(background.Words), background.WidthTiles).ToArray();

            for (var cell = 0; cell < backgroundTiles.Length; cell++)
            {
                var tiles = backgroundTiles[cell];
                // The cell's inputs are the options that touch any of its four characters.
                var cellInputs = RoomAppearanceComposition.InputsOver(
                    BgCharacterSet.Tiles,
                    tiles.Select(tile => tile.Tile),
                    options);

                // A cell that no option touches gets neither a record nor any pictures.
                if (cellInputs.IsEmpty)
                {
                    continue;
                }

                var subject = RoomBlockPictureNames.OfBackgroundCell(background.Name, cell);

                backgroundCells.Add(new RoomBackgroundCell(cell, subject, cellInputs));
                // Cells are shown over the rooms' load, never over the arena's.
                ComposeAssignments(tiles, subject, cellInputs, options, loaded, ref pictures);
            }

            cells.Add(background.Name, backgroundCells);
        }

        // Every picture, SheetColumns to a row and 16 pixels square, each tile painted from the bytes it shows.
        var atlasRows = (pictures.Count + SheetColumns - 1) / SheetColumns;
        // Rows round up: 70 pictures need 3 rows, giving a 512 × 48 atlas. Zero pictures still get
        // one row, and a height past 65535 pixels, that is more than 4095 rows, makes the checked
        // cast throw OverflowException.
        var atlasCanvas = new RoomTileCanvas(
            new Extent16<ImagePixels>(SheetColumns * 16, checked((ushort)(Math.Max(atlasRows, 1) * 16))));
        var frames = new Dictionary<string, SpriteSheetFrameDocument>(StringComparer.Ordinal);

        var slot = 0;
        // Pictures take slots in the order the dictionary enumerates them; slot 33, for example,
        // sits at (16, 16).
        foreach (var (name, block) in pictures)
        {
            var origin = new Position16<ImagePixels>((ushort)(slot % SheetColumns * 16), (ushort)(slot / SheetColumns * 16));
            var groups = ImageColourGroupPainting.None;

            // Corners 0 to 3 are top left, top right, bottom left and bottom right, the order
            // CellsOf yields; each picture is painted from its first four tiles.
            for (var corner = 0; corner < 4; corner++)
            {
                var cell = block.Shown[corner];

                // A shown artwork that is missing from candidateBytes makes this indexer throw.
                groups = ImageColourGroupPainting.Union(
                    groups,
                    atlasCanvas.PaintTile(
                        origin.X + corner % 2 * 8,
                        origin.Y + corner / 2 * 8,
                        block.Tiles[corner],
                        candidateBytes[cell.Artwork].Span.Slice(cell.WordOffset * 2, 32),
                        colours));
            }

            frames.Add(name, new SpriteSheetFrameDocument
            {
                Corner = origin,
                Size = new Extent16<ImagePixels>(16, 16),
                Origin = default,
                ColourGroups = groups,
            });
            slot++;
        }

        var atlas = atlasCanvas.ToSplitRoomSheet(colours, frames, RoomTileCanvas.EveryFrame(frames), SpriteImageColours.Background);

        // The atlas's manifest has its Backdrop set to 0 before it is returned.
        return new ComposedBlocks(atlas with { Manifest = atlas.Manifest with { Backdrop = 0 } }, new RoomBlockAppearances(blockInputs, shownBlocks), cells);
    }

    /// <summary>An input list per block, empty until a shown block fills its own.</summary>
    private static ImmutableArray<AppearanceInput>[] NoInputs(int count)
    {
        var inputs = new ImmutableArray<AppearanceInput>[count];
        // A default ImmutableArray is not an empty one and throws on most uses, so every slot is
        // filled with an empty array first.
        Array.Fill(inputs, []);

        return inputs;
    }

    /// <summary>
    /// The background's 16-pixel cells, row by row, each as its four tiles:
    /// top left, top right, bottom left, bottom right.
    /// </summary>
    private static IEnumerable<BackgroundTile[]> CellsOf(BackgroundTile[] tiles, int widthTiles)
    {
        // Assumes an even width and an even number of tile rows, with widthTiles / 2 cells per
        // row. With widthTiles 8, cell 5 gets row 2, column 2 and top 18, and takes tiles 18, 19,
        // 26 and 27.
        for (var cell = 0; cell < tiles.Length / 4; cell++)
        {
            var row = cell / (widthTiles / 2) * 2;
            var column = cell % (widthTiles / 2) * 2;
            var top = row * widthTiles + column;

            yield return [tiles[top], tiles[top + 1], tiles[top + widthTiles], tiles[top + widthTiles + 1]];
        }
    }

    /// <summary>Each tile shown from the run holding its character, offset to that character within the run.</summary>
    private static BgArtworkShown[] PerTile(BackgroundTile[] tiles, ImmutableArray<RoomBlockCharacterRun> runs, BgArtworkShown[] shown)
    {
        var perTile = new BgArtworkShown[tiles.Length];

        for (var tile = 0; tile < tiles.Length; tile++)
        {
            var character = tiles[tile].Tile;
            int holding;

            // A linear search for the first run where FirstCharacter ≤ character < FirstCharacter
            // + CharacterCount.
            for (holding = 0; holding < runs.Length && (character < runs[holding].FirstCharacter || character >= runs[holding].FirstCharacter + runs[holding].CharacterCount); holding++)
            {
            }

            if (holding == runs.Length)
            {
                throw new InvalidDataException(
                    $"A block tile reads character {character}, outside every run its block records.");
            }

            // The run's shown offset moves on by the character's distance into the run: character
            // 12 in a run starting at 10 lands two characters past the run's own offset.
            perTile[tile] = shown[holding] with
            {
                WordOffset = shown[holding].WordOffset
                    + (character - runs[holding].FirstCharacter) * BgCharacterSets.CharacterBytes(BgCharacterSet.Tiles) / 2,
            };
        }

        return perTile;
    }

    /// <summary>
    /// The block under every assignment the appearances give its runs, each under the
    /// block's name for that assignment; the block's inputs are returned.
    /// </summary>
    private static ImmutableArray<AppearanceInput> ComposeBlocks(
        int block,
        ImmutableArray<RoomBlockCharacterRun> runs,
        BackgroundTile[] tiles,
        AppearanceOptions candidates,
        BgArtworkBindings over,
        ref Dictionary<string, Picture> pictures)
    {
        // The options are matched against each run's first character only.
        var inputs = RoomAppearanceComposition.InputsOver(
            BgCharacterSet.Tiles,
            runs.Select(run => run.FirstCharacter),
            candidates);

        foreach (var assignment in RoomAppearanceComposition.Assignments(inputs, candidates, withLoaded: true))
        {
            // Each assignment gives the block its own name, so one block can yield several
            // pictures.
            ComposeBlock(assignment.NameOfBlock(block), runs, tiles, assignment, candidates, over, ref pictures);
        }

        return inputs;
    }

    /// <summary>
    /// One block under one assignment, skipped whenever some run of it shows nothing:
    /// a picture missing a slice would attribute the rest to a replacement that never
    /// touches it.
    /// </summary>
    private static void ComposeBlock(
        string name,
        ImmutableArray<RoomBlockCharacterRun> runs,
        BackgroundTile[] tiles,
        AppearanceAssignment assignment,
        AppearanceOptions candidates,
        BgArtworkBindings over,
        ref Dictionary<string, Picture> pictures)
    {
        // Holds one shown entry per run, which PerTile later spreads over the tiles.
        var shown = new BgArtworkShown[runs.Length];

        for (var index = 0; index < runs.Length; index++)
        {
            if (!RoomAppearanceComposition.TryShowing(
                new CharacterSpan(BgCharacterSet.Tiles, runs[index].FirstCharacter, runs[index].CharacterCount),
                assignment,
                candidates,
                over,
                out shown[index]))
            {
                return;
            }
        }

        // TryAdd keeps the first picture when two blocks or assignments produce the same name,
        // whereas the Add calls elsewhere would throw.
        pictures.TryAdd(name, new Picture(tiles, PerTile(tiles, runs, shown)));
    }

    /// <summary>
    /// One cell's picture for every assignment the appearances give its tiles that does
    /// not show the load throughout, kept only where every tile shows something.
    /// </summary>
    private static void ComposeAssignments(
        BackgroundTile[] cellTiles,
        string subject,
        ImmutableArray<AppearanceInput> cellInputs,
        AppearanceOptions candidates,
        BgArtworkBindings loaded,
        ref Dictionary<string, Picture> pictures)
    {
        foreach (var assignment in RoomAppearanceComposition.Assignments(cellInputs, candidates, withLoaded: true))
        {
            // Such assignments are skipped here, unlike the block path, which keeps every
            // assignment that ComposeBlock can show.
            if (assignment.ShowsLoadThroughout)
            {
                continue;
            }

            var shown = new BgArtworkShown[cellTiles.Length];
            var healthy = true;

            // Stops at the first tile that nothing shows, which leaves healthy false.
            for (var index = 0; index < cellTiles.Length && healthy; index++)
            {
                healthy = RoomAppearanceComposition.TryShowing(
                    new CharacterSpan(BgCharacterSet.Tiles, cellTiles[index].Tile, 1),
                    assignment,
                    candidates,
                    loaded,
                    out shown[index]);
            }

            if (healthy)
            {
                // The tiles are copied so that each picture owns its array; Add throws on a
                // repeated name, unlike the TryAdd in ComposeBlock.
                pictures.Add(assignment.NameOf(subject), new Picture(cellTiles.ToArray(), shown));
            }
        }
    }

    /// <summary>One block or tile graphic: its tiles, and the bytes each one shows.</summary>
    private sealed partial record Picture(BackgroundTile[] Tiles, BgArtworkShown[] Shown);

    /// <summary>One tileset's block sheet, its blocks' appearances and its backgrounds' cells.</summary>
    private sealed record ComposedBlocks(
        ComposedSpriteSheet Sheet,
        RoomBlockAppearances Appearances,
        IReadOnlyDictionary<string, IReadOnlyList<RoomBackgroundCell>> Cells);

    /// <summary>Every picture the composer composed for one tileset.</summary>
    private sealed record TilesetPictures(
        ComposedSpriteSheet Blocks,
        RoomBlockAppearances Appearances,
        KeyValuePair<string, ComposedRoomBackground>[] Backgrounds,
        ComposedWrittenPictureSheet? Written,
        ComposedWrittenPictureSheet RoomEffects,
        ComposedSpriteSheet Hud,
        ComposedSpriteSheet MessageBox,
        ComposedSpriteSheet? Floor);
}

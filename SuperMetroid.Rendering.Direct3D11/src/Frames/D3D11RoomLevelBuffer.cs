/*
 * Flattens one room frame into an array of 32-bit words, held by a structured GPU buffer of the
 * same length. The frame's block planes, door view, x-ray reveal, background and sky images, HUD,
 * boss body, writing, effect overlay, floor sheets, pictured planes and grids all go into it.
 * Collect gathers the sprite-sheet frames a frame shows so the atlas can hold them. Pack then
 * writes a 29-word header of section offsets, the sections, and one 3-word record per distinct
 * shown picture. Sections name pictures by the word offset of that record. Because the header
 * fills words 0 to 28, an offset of 0 means "none" throughout.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Spatial;
using Vortice.Direct3D11;
using Vortice.DXGI;
using static SuperMetroid.Core.Ensure;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>
/// Owns the device buffer, its shader view and the CPU-side word array; Pack replaces all three
/// when a frame outgrows them.
/// </summary>
internal sealed class D3D11RoomLevelBuffer : IDisposable
{
    /// <summary>
    /// A block picture table has one entry per block, then one per collectible picture, then one
    /// trailing entry that shows nothing; with 1024 blocks and 5 collectibles that is 1030 entries,
    /// the last at 1029.
    /// </summary>
    private static int TableEntries(RoomBlockPictureTable table) => table.Blocks + CollectiblePicture.All.Length + 1;
    /// <summary>
    /// Turns an entry index back into what it shows; with 1024 blocks and 5 collectibles, entry
    /// 1026 is collectible 2 and entry 1029 is the empty entry.
    /// </summary>
    private static RoomCellPicture EntryPicture(RoomBlockPictureTable table, int entry) => entry < table.Blocks
        ? RoomCellPicture.OfBlock(entry)
        : entry - table.Blocks < CollectiblePicture.All.Length
            ? RoomCellPicture.Of(CollectiblePicture.All[entry - table.Blocks])
            : RoomCellPicture.Nothing;
    /// <summary>
    /// The inverse of EntryPicture: nothing maps to the last entry, a collectible to Blocks plus
    /// its position in CollectiblePicture.All, and a block to its own number.
    /// </summary>
    private static int EntryOf(RoomBlockPictureTable table, RoomCellPicture shown) => shown.ShowsNothing
        ? table.Blocks + CollectiblePicture.All.Length
        : shown.ShowsCollectible ? table.Blocks + CollectibleEntries[shown.Collectible] : shown.Block;

    /// <summary>
    /// Position of each collectible picture in CollectiblePicture.All; ToDictionary throws during
    /// type initialisation if that list holds a duplicate.
    /// </summary>
    private static readonly Dictionary<CollectiblePicture, int> CollectibleEntries = CollectiblePicture.All
        .Select((picture, index) => (picture, index)).ToDictionary(pair => pair.picture, pair => pair.index);
    /// <summary>
    /// Words 0 to 17 of the header are three 6-word layer records (PlaneSlots times RecordWords);
    /// the single-word section offsets at 18 to 28 follow, which is why HeaderWords is 29.
    /// </summary>
    private const int RecordWords = 6, PictureHeaderWords = 3, PlaneSlots = 3;
    private const int HeaderWords = 29, DoorWindowWord = 18, OverlayWord = 19, WrittenPictureWords = 4;
    private const int FxOverlayWord = 20, FxOverlayPictureWords = 3, FxOverlayWords = 7;
    /// <summary>
    /// Kind codes stored in the first word of the effect overlay section.
    /// </summary>
    private const uint FxOverlayAtmosphere = 0, FxOverlayLiquidWithSurface = 1, FxOverlayLiquidBodyOnly = 2;
    private const int WrittenOverBackgroundWord = 21, FloorSheetsWord = 22, BossBodyWord = 23, BossBodyPartWords = 5;
    private const int HiddenPixelsPerWord = 32, XrayRevealWord = 24, LibraryBackgroundImageWord = 25, PartWords = 2;
    private const int ImageSizeWord = 2, ImageAreaWord = 3, ImagePieceCountWord = 4, ImageHeaderWords = 5;
    /// <summary>
    /// Set on an image cell's behind word when that cell has its own picture; cells without one are
    /// left as zero.
    /// </summary>
    private const uint CellShowsOwnPicture = 0x8000_0000;
    private const int ImagePieceWords = 3;
    private const int SkyImageWord = 26, MessagePictureWord = 27, HudWord = 28, HudPictureWords = 2;
    private const int PlaneTableHeaderWords = 1, PlanePictureWords = 2;
    /// <summary>
    /// A grid cell keeps its picture record offset in the low bits and its mirroring in the top two
    /// bits.
    /// </summary>
    private const uint GridFlipHorizontally = 0x4000_0000, GridFlipVertically = 0x8000_0000;
    /// <summary>
    /// An x-ray arrangement code, 0 to 3, lands in bits 28 and 29 of the behind word.
    /// </summary>
    private const int ArrangementShift = 28;
    private readonly ID3D11Device device;
    /// <summary>
    /// Frame and atlas generation of the last Pack that wrote Upload; the -1 generation stops the
    /// first call from matching.
    /// </summary>
    private RoomLevelLayers? packed;
    /// <summary>
    /// Frame whose pictures collectedPictures currently holds, so repeated Collect calls for it
    /// skip the walk.
    /// </summary>
    private RoomLevelLayers? collected;
    private int packedGeneration = -1;
    private readonly List<SpriteSheetFrame> collectedPictures = [];
    private readonly List<D3D11ColourSlot> colourSlots = [];
    /// <summary>
    /// Start words of each plane's and grid's table from the last Pack, read back by PlaneTable and
    /// GridTable.
    /// </summary>
    private readonly Dictionary<PicturedPlane, int> planeTables = [];
    private readonly Dictionary<PictureGrid, int> gridTables = [];
    /// <summary>
    /// CPU copy of the buffer contents, always as long as the buffer; it is replaced, not resized,
    /// when Pack grows it.
    /// </summary>
    internal uint[] Upload { get; private set; }
    internal ID3D11Buffer Buffer { get; private set; }
    internal ID3D11ShaderResourceView View { get; private set; }
    /// <summary>
    /// 4096 words, 16 KiB of buffer, before any growth.
    /// </summary>
    private const int InitialWords = 4096;
    internal D3D11RoomLevelBuffer(ID3D11Device device)
    {
        this.device = NotNull(device);
        Create(InitialWords);
    }
    /// <summary>
    /// Adds every sprite-sheet frame the given frame shows to needed, walking the frame only when
    /// it differs from the last one collected.
    /// </summary>
    internal void Collect(RoomLevelLayers frame, ISet<SpriteSheetFrame> needed)
    {
        if (collected != frame)
        {
            collectedPictures.Clear();
            foreach (var shown in Pictures(frame)) collectedPictures.Add(shown.Picture);
            collected = frame;
        }
        foreach (var picture in collectedPictures) needed.Add(picture);
    }
    /// <summary>
    /// Rewrites Upload for the frame and returns true, or returns false when nothing was written;
    /// the atlas must already hold every picture the frame shows, since records ask it where each
    /// one sits.
    /// </summary>
    internal bool Pack(RoomLevelLayers frame, D3D11ImageAtlas images)
    {
        // Same frame and same atlas generation means the words already written are still correct.
        if (packed == frame && packedGeneration == images.Generation) return false;
        var foreground = frame.Foreground;
        var background = frame.Background;
        var door = frame.Door;
        var written = frame.ForegroundText;
        var writtenBehind = frame.BackgroundText;
        var sky = frame.Sky;
        var fx = frame.FxOverlay;
        var floor = frame.Floor;
        var bossBody = frame.BossBody;
        var xray = frame.XrayReveal;
        var libraryBackground = frame.BackgroundImage;
        var skyImage = sky?.Image;
        var message = frame.MessagePicture;
        var hud = frame.Hud;
        var planes = frame.Planes?.Planes ?? [];
        var grids = frame.Grids?.Grids ?? [];
        // With none of these layers present, colour slots are dropped and the packed frame
        // forgotten, so the next frame with content is packed afresh.
        if (foreground == null && background == null && sky == null && fx is null && floor == null && xray == null && libraryBackground == null && message == null && hud == null && planes.IsEmpty && grids.IsEmpty)
        {
            colourSlots.Clear();
            packed = null;
            return false;
        }
        // Slot 0 is the foreground, 1 the background and 2 the door's source room; slot 2 alone
        // gets door colouring and the doorway offset.
        var layerWithBlocks = new[] { foreground, background, door?.SourceRoom };
        // Sizing pass: each section notes its start word, then advances words by its length, so
        // the layout is fixed before anything is written.
        var words = HeaderWords;
        planeTables.Clear();
        // TryAdd packs a plane shown twice only once, both sharing one offset; a plane of 3
        // pictures takes 1 + 3 × 2 = 7 words.
        foreach (var plane in planes) if (planeTables.TryAdd(plane, words)) words += PlaneTableHeaderWords + plane.Pictures.Length * PlanePictureWords;
        gridTables.Clear();
        // A grid takes one size word plus one word per cell, filled or not.
        foreach (var grid in grids) if (gridTables.TryAdd(grid, words)) words += 1 + grid.Cells.Length;
        var layerBlocks = new int[PlaneSlots];
        for (var slot = 0; slot < PlaneSlots; slot++)
            if (layerWithBlocks[slot] is { } layer)
            {
                // One word per block cell.
                layerBlocks[slot] = words;
                words += layer.Blocks.Cells.Length;
            }
        var layerPictures = new int[PlaneSlots];
        for (var slot = 0; slot < PlaneSlots; slot++)
            if (layerWithBlocks[slot] is { } layer)
            {
                var pictures = layer.Pictures;
                layerPictures[slot] = words;
                // Two words per table entry, the behind and in-front picture record offsets.
                words += TableEntries(pictures) * PartWords;
            }
        // Each optional section's offset stays 0 when it is absent. The reveal is one origin word
        // plus two words per grid place.
        var revealWordCount = xray is null ? 0 : words;
        if (xray is not null) words += 1 + XrayRevealGrid.Size.Area * PartWords;
        // 5 header words, 3 per piece, 2 per cell; an image with 2 pieces and 4 cells takes 5 + 6
        // + 8 = 19 words.
        var backgroundImageWords = libraryBackground is null ? 0 : words;
        if (libraryBackground is not null)
            words += ImageHeaderWords + libraryBackground.Pieces.Length * ImagePieceWords
                  + libraryBackground.CellCount * PartWords;
        var skyImageWords = skyImage is null ? 0 : words;
        if (skyImage is not null)
            words += ImageHeaderWords + skyImage.Pieces.Length * ImagePieceWords
                  + skyImage.CellCount * PartWords;
        var hudWords = hud is null ? 0 : words;
        // One count word plus two words per HUD picture.
        if (hud is not null) words += 1 + hud.Pictures.Length * HudPictureWords;
        var bossBodyWords = bossBody is null ? 0 : words;
        // Count word, 5 words per part, then each part's hidden map; two parts, one hiding a 40×30
        // area, take 1 + 10 + 39 = 50 words.
        if (bossBody is not null)
            words += 1 + bossBody.Parts.Length * BossBodyPartWords
                  + bossBody.Parts.Sum(part => HiddenWords(part.Hidden));
        // Writing behind the room is reserved before writing over it; each call moves words on.
        var behindWords = WrittenWords(writtenBehind);
        var overlayWords = WrittenWords(written);
        var fxWords = fx is null ? 0 : words;
        // Kind word plus two 3-word pictures, whether or not the second is used.
        if (fx is not null) words += FxOverlayWords;
        var floorWords = floor is null ? 0 : words;
        // One word per floor picture, holding that picture's colour slot.
        if (floor is not null) words += floor.Pictures.Length;
        // One upload record per shown picture. Pictures shown more than once share a record.
        var pictureWords = new Dictionary<ShownPicture, int>(ShownPictureComparer.Instance);
        // Colour slots are numbered in the order Pictures first yields each sheet, colouring and
        // shading.
        var slots = new Dictionary<D3D11ColourSlot, int>();
        var planeWordIndex = new Dictionary<ShownPicture, int>(ShownPictureComparer.Instance);
        foreach (var shown in Pictures(frame))
        {
            var slot = new D3D11ColourSlot(shown.Picture.Sheet, shown.Colouring, shown.Shading);
            slots.TryAdd(slot, slots.Count);
            // A record is reserved only the first time a shown picture appears; planeWordIndex
            // keeps the colour slot number its first word will hold.
            if (pictureWords.TryAdd(shown, words))
            {
                planeWordIndex[shown] = slots[slot];
                words += PictureHeaderWords;
            }
        }
        // Floor pictures need colour slots but no picture records, since the floor section stores
        // slots directly.
        foreach (var picture in floor?.Pictures ?? [])
            slots.TryAdd(new D3D11ColourSlot(picture.Sheet, frame.FloorColouring, floor.Shading), slots.Count);
        // Growth at least doubles: from 4096 words, a need for 5000 gives 8192 and a need for 9000
        // gives 9000.
        if (words > Upload.Length)
        {
            Dispose();
            Create(Math.Max(words, Upload.Length * 2));
        }
        var upload = Upload.AsSpan();
        // Zeroing is needed because absent sections, empty grid cells, image cells without
        // pictures and blank x-ray places are never written and must read as 0.
        upload.Clear();
        for (var record = 0; record < PlaneSlots; record++)
            if (layerWithBlocks[record] is { } layer)
            {
                // Record layout: cell table offset, width, height, x and y doorway offset, picture
                // table offset.
                var at = record * RecordWords;
                var blocks = layer.Blocks;
                upload[at] = (uint)layerBlocks[record];
                upload[at + 1] = blocks.Size.X;
                upload[at + 2] = blocks.Size.Y;
                // Only the door's own room picks its blocks up in the doorway.
                var offset = record == 2 && door is not null
                    ? door.WindowOrigin - door.SourceOrigin
                    : Offset16<PlanePixels>.Zero;
                // Offsets are stored as 16-bit two's complement, so -16 becomes 0xFFF0.
                upload[at + 3] = (ushort)offset.X;
                upload[at + 4] = (ushort)offset.Y;
                upload[at + 5] = (uint)layerPictures[record];
                var pictures = layer.Pictures;
                var entries = TableEntries(pictures);
                // Every entry is packed, used or not, so any entry index a cell holds lands inside
                // the table.
                for (var entry = 0; entry < entries; entry++)
                    PackParts(upload, layerPictures[record] + entry * PartWords,
                        pictures.Picture(EntryPicture(pictures, entry)), PlaneColouring(record), pictureWords);
                var cells = blocks.Cells;
                for (var cell = 0; cell < cells.Length; cell++)
                    upload[layerBlocks[record] + cell] = (uint)EntryOf(pictures, cells[cell].Picture)
                        | ((cells[cell].Flips & BlockMirroring.Horizontal) != 0 ? 0x0001_0000u : 0)
                        | ((cells[cell].Flips & BlockMirroring.Vertical) != 0 ? 0x0002_0000u : 0);
            }
        colourSlots.Clear();
        // Ordered by slot number so that a record's first word indexes straight into ColourSlots.
        colourSlots.AddRange(slots.OrderBy(slot => slot.Value).Select(slot => slot.Key));
        foreach (var (shown, at) in pictureWords)
        {
            // A picture record holds its colour slot, the atlas placement and the picture's size.
            upload[at] = (uint)planeWordIndex[shown];
            upload[at + 1] = images.Place(shown.Picture);
            upload[at + 2] = D3D11ConstantPacking.Halves(shown.Picture.Size.X, shown.Picture.Size.Y);
        }
        foreach (var (plane, offset) in planeTables) PackPlane(upload, plane, offset, pictureWords);
        foreach (var (grid, offset) in gridTables) PackGrid(upload, grid, offset, pictureWords);
        // Header offsets are written even when 0, which marks the section absent.
        upload[LibraryBackgroundImageWord] = (uint)backgroundImageWords;
        upload[SkyImageWord] = (uint)skyImageWords;
        foreach (var (image, at) in new[] { (libraryBackground, backgroundImageWords), (skyImage, skyImageWords) })
            if (image is not null)
            {
                // Image header: behind and in-front parts, size, area, piece count; pieces follow,
                // then two words per cell.
                PackParts(upload, at, image.Picture, D3D11PictureColouring.Room, pictureWords);
                upload[at + ImageSizeWord] = D3D11ConstantPacking.Halves(image.Size.X, image.Size.Y);
                upload[at + ImageAreaWord] = D3D11ConstantPacking.Halves(image.Area.X, image.Area.Y);
                upload[at + ImagePieceCountWord] = (uint)image.Pieces.Length;
                for (var piece = 0; piece < image.Pieces.Length; piece++)
                {
                    var shape = image.Pieces[piece];
                    var pieceAt = at + ImageHeaderWords + piece * ImagePieceWords;
                    upload[pieceAt] = D3D11ConstantPacking.Halves(shape.Corner.X, shape.Corner.Y);
                    upload[pieceAt + 1] = D3D11ConstantPacking.Halves(shape.Source.X, shape.Source.Y);
                    upload[pieceAt + 2] = D3D11ConstantPacking.Halves(shape.Size.X, shape.Size.Y);
                }
                var pictures = at + ImageHeaderWords + image.Pieces.Length * ImagePieceWords;
                for (var cell = 0; cell < image.CellCount; cell++)
                    if (image.Cell(cell) is { } picture)
                    {
                        PackParts(upload, pictures + cell * PartWords, picture,
                            D3D11PictureColouring.Room, pictureWords);
                        // Flags the cell as having its own picture, setting the top bit of the
                        // behind word.
                        upload[pictures + cell * PartWords] |= CellShowsOwnPicture;
                    }
            }
        // Without a door this word stays 0 from the clear above.
        if (door is not null) upload[DoorWindowWord] = D3D11ConstantPacking.Halves(door.WindowOrigin.X, door.WindowOrigin.Y);
        upload[OverlayWord] = (uint)overlayWords;
        // PackWritten writes nothing for absent writing, leaving its reserved-nothing offset at 0.
        PackWritten(upload, written, overlayWords, pictureWords);
        upload[WrittenOverBackgroundWord] = (uint)behindWords;
        PackWritten(upload, writtenBehind, behindWords, pictureWords);
        upload[FloorSheetsWord] = (uint)floorWords;
        if (floor is not null)
        {
            var floorPictures = floor.Pictures;
            for (var layer = 0; layer < floorPictures.Length; layer++)
                upload[floorWords + layer] =
                    (uint)slots[new D3D11ColourSlot(floorPictures[layer].Sheet, frame.FloorColouring, floor.Shading)];
        }
        upload[XrayRevealWord] = (uint)revealWordCount;
        if (xray is not null)
        {
            upload[revealWordCount] = D3D11ConstantPacking.Halves(xray.Origin.X, xray.Origin.Y);
            // Places with no reveal or showing nothing are skipped and read as zero.
            foreach (var place in XrayRevealGrid.Places)
                if (xray[place] is { } local && !local.Picture.ShowsNothing)
                {
                    var layered = xray.Pictures.Picture(local.Picture)
                        ?? throw new InvalidOperationException($"The X-ray reveal's {local.Picture} has no picture.");
                    // Each place owns two words at its row-major index after the origin word.
                    var pictureAt = revealWordCount + 1 + XrayRevealGrid.Size.RowMajorIndex(place) * PartWords;
                    PackParts(upload, pictureAt, layered, D3D11PictureColouring.Room, pictureWords);
                    // The arrangement shares the behind word, shifted clear of the record offset.
                    upload[pictureAt] |= ShaderArrangement(local.Arrangement) << ArrangementShift;
                }
        }
        // The message is looked up with MessageBox colouring, the same key Pictures yields for it.
        upload[MessagePictureWord] = (uint)(message is null ? 0 : pictureWords[
            new(message, D3D11PictureColouring.MessageBox)]);
        upload[HudWord] = (uint)hudWords;
        if (hud is not null) PackHud(upload, hud, hudWords, pictureWords, frame.HudColouring);
        upload[BossBodyWord] = (uint)bossBodyWords;
        if (bossBody is not null) PackBossBody(upload, bossBody, bossBodyWords, pictureWords);
        upload[FxOverlayWord] = (uint)fxWords;
        if (fx is { } effect) PackFxOverlay(upload, fxWords, effect, pictureWords);
        packed = frame;
        packedGeneration = images.Generation;
        return true;

        // Reserves 1 count word plus 4 per picture at the current end, returning the start, or 0
        // when there is no writing.
        int WrittenWords(ShownRoomWarning? shown)
        {
            if (shown is null) return 0;
            var at = words;
            words += 1 + WrittenPictureWords * shown.Pictures.Length;
            return at;
        }
    }
    /// <summary>
    /// Writes the kind word, then a 3-word picture at offset + 1 and, for liquids, a second at
    /// offset + 4; an atmosphere fills only the first.
    /// </summary>
    private static void PackFxOverlay(Span<uint> upload, int offset, ShownFxOverlay shown,
        Dictionary<ShownPicture, int> pictureWords)
    {
        switch (shown.Artwork)
        {
            case AtmosphereArtwork atmosphere:
                upload[offset] = FxOverlayAtmosphere;
                PackFxOverlayPicture(upload, offset + 1, atmosphere.Picture, atmosphere.Size, pictureWords);
                break;
            case LiquidArtwork liquid:
                upload[offset] = shown.ShowsSurface
                    ? FxOverlayLiquidWithSurface : FxOverlayLiquidBodyOnly;
                PackFxOverlayPicture(upload, offset + 1, liquid.Surface, liquid.SurfaceSize, pictureWords);
                PackFxOverlayPicture(upload, offset + 1 + FxOverlayPictureWords, liquid.Body, liquid.BodySize,
                    pictureWords);
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(shown), shown.Artwork,
                    "Undefined room effect artwork.");
        }
    }
    /// <summary>
    /// Three words: behind record, in-front record, then the size.
    /// </summary>
    private static void PackFxOverlayPicture(Span<uint> upload, int at, LayeredPicture picture,
        Extent16<ImagePixels> size, Dictionary<ShownPicture, int> pictureWords)
    {
        PackParts(upload, at, picture, D3D11PictureColouring.FxOverlay, pictureWords);
        upload[at + 2] = D3D11ConstantPacking.Halves(size.X, size.Y);
    }
    /// <summary>
    /// Writes behind and in-front record offsets, 0 for a missing part or picture; the lookup
    /// throws if Pictures never yielded that part with this colouring.
    /// </summary>
    private static void PackParts(Span<uint> upload, int at, LayeredPicture picture,
        D3D11PictureColouring colouring, Dictionary<ShownPicture, int> pictureWords)
    {
        upload[at] = (uint)(picture?.Behind is { } behind ? pictureWords[new(behind, colouring)] : 0);
        upload[at + 1] = (uint)(picture?.InFront is { } inFront ? pictureWords[new(inFront, colouring)] : 0);
    }
    /// <summary>
    /// Count word, then 5 words per part: record offset, signed anchor, size, depth code,
    /// hidden-map offset.
    /// </summary>
    private static void PackBossBody(Span<uint> upload, ShownBossBody body, int offset,
        Dictionary<ShownPicture, int> pictureWords)
    {
        var parts = body.Parts;
        upload[offset] = (uint)parts.Length;
        // Hidden maps are packed one after another, straight after the last part record.
        var hiddenAt = offset + 1 + parts.Length * BossBodyPartWords;
        for (var part = 0; part < parts.Length; part++)
        {
            var shaped = parts[part];
            var record = offset + 1 + part * BossBodyPartWords;
            upload[record] = (uint)pictureWords[new(shaped.Picture, D3D11PictureColouring.BossBody)];
            upload[record + 1] = D3D11ConstantPacking.SignedHalves(shaped.Anchor.X, shaped.Anchor.Y);
            upload[record + 2] = D3D11ConstantPacking.Halves(shaped.Size.X, shaped.Size.Y);
            upload[record + 3] = DepthWord(shaped.Depth);
            upload[record + 4] = 0; // No part shows holes unless its image has them.
            if (shaped.Hidden is { } hidden)
            {
                upload[record + 4] = (uint)hiddenAt;
                PackHidden(upload, hidden, hiddenAt);
                hiddenAt += HiddenWords(hidden);
            }
        }
    }
    /// Recorded words for one hidden map: the size, then a bit per pixel in row-major order.
    private static int HiddenWords(HiddenPicturePixels hidden)
        => hidden is null ? 0
            : 1 + (hidden.Size.Area + HiddenPixelsPerWord - 1) / HiddenPixelsPerWord;
    /// <summary>
    /// One size word, then a bit per pixel in row-major order: pixel i sets bit i % 32 of word i /
    /// 32.
    /// </summary>
    private static void PackHidden(Span<uint> upload, HiddenPicturePixels hidden, int offset)
    {
        upload[offset] = D3D11ConstantPacking.Halves(hidden.Size.X, hidden.Size.Y);
        var bits = upload.Slice(offset + 1, HiddenWords(hidden) - 1);
        // Bits are set by OR, so the span is cleared first rather than relying on the caller.
        bits.Clear();
        for (var index = 0; index < hidden.Size.Area; index++)
            if (hidden.Hides(hidden.Size.CellAtRowMajorIndex(index)))
                bits[index / HiddenPixelsPerWord] |= 1u << (index % HiddenPixelsPerWord);
    }
    /// <summary>
    /// Shader code for a boss body part's depth; any other value throws.
    /// </summary>
    internal static uint DepthWord(BossBodyDepth depth) => depth switch
    {
        BossBodyDepth.BehindSprites => 0,
        BossBodyDepth.InFrontOfSprites => 1,
        _ => throw new InvalidOperationException($"Undefined boss body depth {depth}.")
    };
    /// <summary>
    /// Count word, then per picture its record offset and its corner.
    /// </summary>
    private static void PackHud(Span<uint> upload, PicturedHud hud, int offset,
        Dictionary<ShownPicture, int> pictureWords, D3D11PictureColouring colouring)
    {
        var pictures = hud.Pictures;
        upload[offset] = (uint)pictures.Length;
        for (var picture = 0; picture < pictures.Length; picture++)
        {
            var shown = pictures[picture];
            var record = offset + 1 + picture * PartWords;
            upload[record] = (uint)pictureWords[new(shown.Picture, colouring, shown.Shading)];
            upload[record + 1] = D3D11ConstantPacking.Halves(shown.Corner.X, shown.Corner.Y);
        }
    }
    /// <summary>
    /// Count word, then per picture its record offset and its signed corner.
    /// </summary>
    private static void PackPlane(Span<uint> upload, PicturedPlane plane, int offset, Dictionary<ShownPicture, int> pictureWords)
    {
        var pictures = plane.Pictures;
        upload[offset] = (uint)pictures.Length;
        for (var picture = 0; picture < pictures.Length; picture++)
        {
            var shown = pictures[picture];
            var record = offset + PlaneTableHeaderWords + picture * PlanePictureWords;
            upload[record] = (uint)pictureWords[new(shown.Picture, D3D11PictureColouring.OwnShading, shown.Shading)];
            upload[record + 1] = D3D11ConstantPacking.SignedHalves(shown.Corner.X, shown.Corner.Y);
        }
    }
    /// <summary>
    /// Size word, then one word per cell; empty cells stay zero from Pack's clear.
    /// </summary>
    private static void PackGrid(Span<uint> upload, PictureGrid grid, int offset, Dictionary<ShownPicture, int> pictureWords)
    {
        upload[offset] = D3D11ConstantPacking.Halves(grid.Size.X, grid.Size.Y);
        var cells = grid.Cells;
        for (var cell = 0; cell < cells.Length; cell++)
            if (cells[cell] is { } shown)
                upload[offset + 1 + cell] = (uint)pictureWords[new(shown.Picture, D3D11PictureColouring.OwnShading, shown.Shading)]
                    | ((shown.Mirroring & PictureFlip.Horizontal) != 0 ? GridFlipHorizontally : 0)
                    | ((shown.Mirroring & PictureFlip.Vertical) != 0 ? GridFlipVertically : 0);
    }
    /// The word at which a grid's cells were packed.
    internal uint GridTable(PictureGrid grid) => gridTables.TryGetValue(grid, out var table)
        ? (uint)table : throw new InvalidOperationException("A picture grid's cells were not packed with its frame.");
    /// The word at which a plane's pictures were packed.
    internal uint PlaneTable(PicturedPlane plane) => planeTables.TryGetValue(plane, out var table)
        ? (uint)table : throw new InvalidOperationException("A pictured plane was not packed with its frame.");
    /// <summary>
    /// Count word, then 4 words per picture: behind, in front, corner, size.
    /// </summary>
    private static void PackWritten(Span<uint> upload, ShownRoomWarning? written, int offset, Dictionary<ShownPicture, int> pictureWords)
    {
        if (written == null) return;
        var writing = written.Pictures;
        upload[offset] = (uint)writing.Length;
        for (var picture = 0; picture < writing.Length; picture++)
        {
            var placed = writing[picture];
            var record = offset + 1 + picture * WrittenPictureWords;
            PackParts(upload, record, placed.Picture, D3D11PictureColouring.WrittenOverRoom, pictureWords);
            upload[record + 2] = D3D11ConstantPacking.Halves(placed.Corner.X, placed.Corner.Y);
            upload[record + 2 + 1] = D3D11ConstantPacking.Halves(placed.Size.X, placed.Size.Y);
        }
    }
    /// <summary>
    /// Every shown picture in a fixed order that sets colour slot numbers and record positions;
    /// Pack and Collect both use it, and any picture Pack looks up must appear here with the same
    /// colouring and shading.
    /// </summary>
    private static IEnumerable<ShownPicture> Pictures(RoomLevelLayers frame)
    {
        var skyImage = frame.Sky?.Image;
        // Same slot order as Pack's layerWithBlocks, so PlaneColouring gives matching colourings.
        var tables = new[] { frame.Foreground?.Pictures, frame.Background?.Pictures, frame.Door?.SourceRoom.Pictures };
        for (var slot = 0; slot < tables.Length; slot++)
            if (tables[slot] is { } table)
                for (var entry = 0; entry < TableEntries(table); entry++)
                    foreach (var sheet in table.Picture(EntryPicture(table, entry))?.Parts ?? [])
                        yield return new(sheet, PlaneColouring(slot));
        if (frame.XrayReveal?.Pictures is { } reveal)
            for (var entry = 0; entry < TableEntries(reveal); entry++)
                foreach (var sheet in reveal.Picture(EntryPicture(reveal, entry))?.Parts ?? [])
                    yield return new(sheet, D3D11PictureColouring.Room);
        // The background image comes before the sky, each yielding its whole picture and then its
        // cells.
        foreach (var plane in new[] { frame.BackgroundImage, skyImage })
            if (plane is not null)
            {
                foreach (var sheet in plane.Picture.Parts) yield return new(sheet, D3D11PictureColouring.Room);
                for (var cell = 0; cell < plane.CellCount; cell++)
                    foreach (var sheet in plane.Cell(cell)?.Parts ?? [])
                        yield return new(sheet, D3D11PictureColouring.Room);
            }
        if (frame.MessagePicture is { } message) yield return new(message, D3D11PictureColouring.MessageBox);
        foreach (var part in frame.BossBody?.Parts ?? ImmutableArray<ShownBossBodyPart>.Empty)
            yield return new(part.Picture, D3D11PictureColouring.BossBody);
        foreach (var shown in frame.Hud?.Pictures ?? ImmutableArray<PlacedHudPicture>.Empty)
            yield return new(shown.Picture, frame.HudColouring, shown.Shading);
        foreach (var plane in frame.Planes?.Planes ?? ImmutableArray<PicturedPlane>.Empty)
            foreach (var shown in plane.Pictures)
                yield return new(shown.Picture, D3D11PictureColouring.OwnShading, shown.Shading);
        foreach (var grid in frame.Grids?.Grids ?? ImmutableArray<PictureGrid>.Empty)
            foreach (var shown in grid.Cells)
                if (shown is { } cell)
                    yield return new(cell.Picture, D3D11PictureColouring.OwnShading, cell.Shading);
        // Writing behind the room comes before writing over it.
        foreach (var writing in (frame.BackgroundText?.Pictures ?? ImmutableArray<PlacedWrittenPicture>.Empty)
            .Concat(frame.ForegroundText?.Pictures ?? ImmutableArray<PlacedWrittenPicture>.Empty))
            foreach (var sheet in writing.Picture.Parts)
                yield return new(sheet, D3D11PictureColouring.WrittenOverRoom);
        IEnumerable<LayeredPicture> pictures;
        // An effect artwork of any other kind throws, as PackFxOverlay does.
        switch (frame.FxOverlay?.Artwork)
        {
            case AtmosphereArtwork atmosphere:
                pictures = [atmosphere.Picture];
                break;
            case LiquidArtwork liquid:
                pictures = [liquid.Surface, liquid.Body];
                break;
            case { } artwork:
                throw new ArgumentOutOfRangeException(nameof(frame), artwork,
                    "Undefined room effect artwork.");
            default:
                pictures = [];
                break;
        }
        foreach (var sheet in pictures.SelectMany(picture => picture.Parts))
            yield return new(sheet, D3D11PictureColouring.FxOverlay);
    }
    /// <summary>
    /// Slot 2 is the door's source room; slots 0 and 1 use room colouring.
    /// </summary>
    private static D3D11PictureColouring PlaneColouring(int slot) => slot == 2
        ? D3D11PictureColouring.DoorSourceRoom
        : D3D11PictureColouring.Room;
    /// <summary>
    /// One picture as drawn; shading defaults to null for pictures that carry none.
    /// </summary>
    private readonly record struct ShownPicture(SpriteSheetFrame Picture, D3D11PictureColouring Colouring,
        PictureShading Shading = null);
    /// <summary>
    /// Pictures match only when they are the same frame object, with equal colouring and shading.
    /// </summary>
    private sealed class ShownPictureComparer : IEqualityComparer<ShownPicture>
    {
        internal static ShownPictureComparer Instance { get; } = new();
        public bool Equals(ShownPicture x, ShownPicture y) => ReferenceEquals(x.Picture, y.Picture)
            && x.Colouring == y.Colouring && Equals(x.Shading, y.Shading);
        public int GetHashCode(ShownPicture obj) => HashCode.Combine(
            ReferenceEqualityComparer.Instance.GetHashCode(obj.Picture), obj.Colouring, obj.Shading);
    }
    /// <summary>
    /// Colour slots of the last Pack, in slot number order.
    /// </summary>
    internal IReadOnlyList<D3D11ColourSlot> ColourSlots => colourSlots;
    /// <summary>
    /// Shader code for a revealed block's mirroring; any other value throws.
    /// </summary>
    private static uint ShaderArrangement(RevealedBlockArrangement arrangement) => arrangement switch
    {
        RevealedBlockArrangement.AsDefined => 0,
        RevealedBlockArrangement.MirroredHorizontally => 1,
        RevealedBlockArrangement.MirroredVertically => 2,
        RevealedBlockArrangement.MirroredBoth => 3,
        _ => throw new InvalidDataException($"Unknown revealed block arrangement {arrangement}.")
    };
    /// <summary>
    /// Makes a structured buffer of words 4-byte elements with no CPU access, so it cannot be
    /// mapped; the checked cast throws on size overflow.
    /// </summary>
    [MemberNotNull(nameof(Buffer), nameof(View), nameof(Upload))]
    private void Create(int words)
    {
        Buffer = device.CreateBuffer(new BufferDescription(checked((uint)(words * sizeof(uint))),
            BindFlags.ShaderResource, ResourceUsage.Default, CpuAccessFlags.None,
            ResourceOptionFlags.BufferStructured, sizeof(uint)));
        View = device.CreateShaderResourceView(Buffer);
        Upload = new uint[words];
    }
    /// <summary>
    /// Releases the view before the buffer it was made from; Upload stays usable.
    /// </summary>
    public void Dispose()
    {
        View.Dispose();
        Buffer.Dispose();
    }
}

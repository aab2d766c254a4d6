/*
 * Builds sprite sheets from tile words that room code writes at run time: escape-text letters,
 * Ceres warning pages, room effect layers and HUD images. Each entry point gathers its subjects as
 * lists of placed tilemap words and hands them to the shared private Compose. Compose works out
 * which artwork each word can show among the alternatives a room's loads offer, and it may yield
 * several pictures per subject. It packs the pictures into rows, paints them from the uploaded
 * character bytes, and builds frames whose colour groups come from the painted pixels. Subjects
 * and HUD shelves keep their input order, so the sheet layout follows the writer and effect
 * orders.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Areas.Escape;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Areas.Ceres.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;


/// <summary>
/// Composes the sheets of pictures that room code writes as tile words: escape text, room effects and the HUD.
/// </summary>
internal static partial class WrittenPictureSheetComposer
{
    /// <summary>
    /// Sorts effect types so the effect sheet's subjects, and so its packed layout, come out in a
    /// fixed order whatever order the uploads list them in.
    /// </summary>
    private static readonly WrittenOrder<RoomFxType> EffectOrder = RoomFxTypes.Order;

    /// <summary>Tiles in one row of a tilemap page.</summary>
    private const int SheetTiles = 32;

    /// <summary>Pixels along one side of a tile.</summary>
    private const int TilePixels = 8;

    /// <summary>Pixels a packed sheet may run to on either side.</summary>
    private const int PackedPixels = 8192;

    /// <summary>Tiles along one side of a HUD cell.</summary>
    private const int CellSideTiles = 2;

    /// <summary>Where each <see cref="TileWordWriter"/> falls among the room routines' own calls: the
    /// Zebes escape text is written after the room's map is bound, the others before it.</summary>
    internal static WrittenOrder<TileWordWriter> WriterOrder { get; } = new(Ensure.EveryMemberOnce(
        [TileWordWriter.CeresEscapeText, TileWordWriter.TorizoChozoTalk, TileWordWriter.ZebesEscapeText]));

    /// <summary>The pictures <paramref name="writers"/> write in a tileset's rooms, on one sheet.</summary>
    internal static ComposedWrittenPictureSheet Compose(RoomBlockSheetInputs inputs, TilesetDefinition tileset, RoomBlockUploads.TilesetUploads uploads,
        IEnumerable<TileWordWriter> writers, BgArtworkBindings content)
    {
        // Content is checked further down, where the options are built; only inputs and uploads
        // are checked here.
        Ensure.NotNull(inputs);
        Ensure.NotNull(uploads);

        // Sorting by WriterOrder makes the subject list, and with it each picture's place on the
        // sheet, independent of how callers enumerate the writers.
        var ordered = Ensure.NotNull(writers).OrderBy(WriterOrder.PlaceOf).ToArray();
        var subjects = ordered.SelectMany(writer => Subjects(inputs, writer)).ToList();
        // When the tileset uploads an arena load, no alternatives are offered, so every subject is
        // composed against the empty option set.
        IReadOnlyList<AppearanceOption> options = uploads.ArenaLoad is null ? uploads.Options : [];

        // Writers only add subjects, so the fixed-part and part-frame lists are empty. The colours
        // come from WritersColours, which throws rather than guess when writers disagree.
        var pictures = Compose(inputs, tileset, WrittenPictureSheet.NameOf(WrittenPictureLayer.WrittenOverRoom, tileset), SpriteImageColours.FourBppBackground,
            new WrittenPictureSheetComposer.WrittenSubjects(subjects, [], []),
            new WrittenPictureSheetComposer.WrittenOptions(new AppearanceOptions(options), BgCharacterSet.Tiles, uploads.WordUploads, Ensure.NotNull(content)),
            WritersColours(ordered, RoomStaticPaletteImage.Colours(inputs.Palettes.Get(tileset.Palette))));
        return new ComposedWrittenPictureSheet(WrittenPictureLayer.WrittenOverRoom, tileset, pictures.Sheet, pictures.Inputs);
    }

    /// <summary>The colours the writers' shared sheet shows; every writer has to show the same ones.</summary>
    private static RgbColor[] WritersColours(TileWordWriter[] writers, RgbColor[] standard)
    {
        // With no writers, the tileset's own colours are used unchanged.
        if (writers.Length == 0) return standard;
        // The first writer's colours become the reference, and every later writer must match them
        // element by element.
        var colours = ColoursOf(writers[0], standard);
        foreach (var writer in writers.Skip(1))
        {
            // The span cast selects the span SequenceEqual, which compares element by element
            // rather than by array reference.
            if (!((ReadOnlySpan<RgbColor>)colours).SequenceEqual(ColoursOf(writer, standard)))
            {
                throw new InvalidDataException($"The pictures {writers[0]} and {writer} write share a sheet but show different colours.");
            }
        }
        return colours;
    }

    /// <summary>The colours one writer's pictures show over the tileset's own.</summary>
    private static RgbColor[] ColoursOf(TileWordWriter writer, RgbColor[] standard) => writer switch
    {
        TileWordWriter.ZebesEscapeText or TileWordWriter.TorizoChozoTalk => standard,
        TileWordWriter.CeresEscapeText => RidleySheetShades.CeresWarningColours(standard),
        _ => throw new InvalidDataException($"Undefined tile word writer {writer}."),
    };

    /// <summary>The effect pictures of every effect type in <paramref name="uploads"/>.</summary>
    internal static ComposedWrittenPictureSheet ComposeRoomEffects(RoomBlockSheetInputs inputs, TilesetDefinition tileset, RoomBlockUploads.TilesetUploads uploads)
    {
        // Same checks as in Compose; inputs is read for both the effect pages and the palette.
        Ensure.NotNull(inputs);
        Ensure.NotNull(uploads);

        // Each effect type's room effect page is resolved to words and split into one or two
        // subjects, in EffectOrder order.
        var subjects = uploads.FxTypes.OrderBy(EffectOrder.PlaceOf).SelectMany(type => EffectSubjects(type,
            BackgroundTileWords.ToWords(inputs.Maps.RoomFxPages.Resolve(type).Span))).ToList();
        // Effects use two-bit background colours and the BG3 options, so a tileset with no
        // recorded BG3 content throws in Bg3Options.
        var pictures = Compose(inputs, tileset, WrittenPictureSheet.NameOf(WrittenPictureLayer.FxOverlay, tileset), SpriteImageColours.TwoBppBackground,
            new WrittenPictureSheetComposer.WrittenSubjects(subjects, [], []), Bg3Options(tileset, uploads),
            RoomStaticPaletteImage.Colours(inputs.Palettes.Get(tileset.Palette)));
        return new ComposedWrittenPictureSheet(WrittenPictureLayer.FxOverlay, tileset, pictures.Sheet, pictures.Inputs);
    }

    /// <summary>
    /// The HUD pictures a tileset's rooms show on BG3, one fixed part a shelf, with a frame for each image.
    /// </summary>
    internal static ComposedSpriteSheet ComposeHud(RoomBlockSheetInputs inputs, TilesetDefinition tileset, RoomBlockUploads.TilesetUploads uploads)
    {
        // The HUD sheet has no subjects, only fixed parts, so every HUD character must have
        // exactly one possible appearance, or Compose throws.
        Ensure.NotNull(inputs);
        Ensure.NotNull(uploads);

        // Lays the gameplay HUD and game maps out into shelves and cells. HudShelves turns each
        // shelf into one part, and HudFrames gives each image a frame inside its shelf.
        var hud = HudImageSheet.Layout(inputs.Maps.GameplayHud, HudImageSheet.Maps(inputs.Maps.Game));
        return Compose(inputs, tileset, HudPictureSheet.NameOf(tileset), SpriteImageColours.TwoBppBackground,
            new WrittenPictureSheetComposer.WrittenSubjects([], [.. HudShelves(hud)], [.. HudFrames(hud)]), Bg3Options(tileset, uploads),
            RoomStaticPaletteImage.Colours(inputs.Palettes.Get(tileset.Palette))).Sheet;
    }

    /// <summary>What BG3 can show in the tileset's rooms.</summary>
    private static WrittenPictureSheetComposer.WrittenOptions Bg3Options(TilesetDefinition tileset, RoomBlockUploads.TilesetUploads uploads)
    {
        // BG3 content is required, so the effect and HUD sheets fail fast when no room of the
        // tileset records what BG3 shows over.
        if (!uploads.TryGetBg3Content(out var content))
        {
            throw new InvalidDataException($"No room of {tileset} records what BG3 shows over.");
        }
        // BG3 has no bound word uploads, so the empty list adds no extra bytes to Compose's
        // lookup.
        return new WrittenPictureSheetComposer.WrittenOptions(new AppearanceOptions(uploads.Bg3Options), BgCharacterSet.Layer3, [], content);
    }

    /// <summary>An atmosphere effect's one picture, or a liquid's surface and body.</summary>
    private static IEnumerable<WrittenPictureSheetComposer.WrittenSubject> EffectSubjects(RoomFxType type, ushort[] words)
    {
        // Atmosphere pages may start with rows that are not part of the picture. The cut gives the
        // first used row, and every row from there on forms the picture.
        if (!RoomFxTypes.ShowsLiquid(type))
        {
            var firstRow = RoomEffectTransferCuts.AtmosphereFirstRow(words);
            // Slicing at firstRow * 32 skips whole tilemap rows. For example, firstRow 3 starts
            // the picture at word 96.
            return [new WrittenPictureSheetComposer.WrittenSubject(RoomEffectPictures.AtmosphereName(type), OnePeriodAcross(words[(firstRow * SheetTiles)..]))];
        }
        // A liquid page splits at BodyFirstRow. For example, BodyFirstRow 2 and BodyRows 3 give a
        // surface of words 0 to 63 and a body of words 64 to 159.
        var liquid = RoomEffectTransferCuts.Liquid(words);
        return
        [
            new WrittenPictureSheetComposer.WrittenSubject(RoomEffectPictures.SurfaceName(type), OnePeriodAcross(words[..(liquid.BodyFirstRow * SheetTiles)]))
            {
                // The surface's origin sits 7 pixels down its first tile row.
                Origin = new Offset16<ImagePixels>(0, 7),
            },
            new WrittenPictureSheetComposer.WrittenSubject(RoomEffectPictures.BodyName(type),
                OnePeriodAcross(words[(liquid.BodyFirstRow * SheetTiles)..((liquid.BodyFirstRow + liquid.BodyRows) * SheetTiles)])),
        ];
    }

    /// <summary>The name of one HUD shelf, after the first image it holds.</summary>
    private static string HudShelfName(HudSheetLayout hud, int shelf) =>
        "HudImagesFrom." + (hud.Placements.FirstOrDefault(placed => placed.Shelf == shelf)
            ?? throw new InvalidOperationException($"HUD shelf {shelf} holds no image.")).Image.Image.FrameName;

    /// <summary>Every HUD shelf as one part, each image's tiles at its cell.</summary>
    private static IEnumerable<WrittenPictureSheetComposer.WrittenSubject> HudShelves(HudSheetLayout hud)
    {
        // Shelves are numbered from zero up to ShelfRows.Length, and each yields one fixed part,
        // even though it may hold several images.
        for (var shelf = 0; shelf < hud.ShelfRows.Length; shelf++)
        {
            var words = new List<WrittenPictureSheetComposer.SubjectWord>();
            // Only the first placement at each cell is painted, so two images sharing a cell are
            // drawn once. HudFrames still gives each of them a frame.
            foreach (var placed in hud.Placements.Where(entry => entry.Shelf == shelf).DistinctBy(entry => entry.Cell))
            {
                var image = placed.Image;
                // Cell positions become pixel corners, and each tile then sits 8 pixels per column
                // and row from that corner.
                var corner = HudImageSheet.Pixels(placed.Cell);
                for (var row = 0; row < image.Size.Y; row++)
                {
                    for (var column = 0; column < image.Size.X; column++)
                    {
                        // Image tiles are read row-major. For a 3-wide image, row 1 column 2 reads
                        // tile 5 and lands 16 pixels right and 8 down from the cell corner.
                        words.Add(new WrittenPictureSheetComposer.SubjectWord(corner + new Offset16<ImagePixels>(column * TilePixels, row * TilePixels),
                            new SnesBgTilemapWord(BackgroundTileWords.ToWord(image.Tiles[row * image.Size.X + column]))));
                    }
                }
            }
            // The shelf's part name is built from its first image, and HudFrames uses the same
            // name to find the part when it places frames.
            yield return new WrittenPictureSheetComposer.WrittenSubject(HudShelfName(hud, shelf), words.ToArray());
        }
    }

    /// <summary>A frame for each HUD image inside its shelf.</summary>
    private static IEnumerable<WrittenPictureSheetComposer.PartFrame> HudFrames(HudSheetLayout hud) =>
        hud.Placements.Select(placed => new WrittenPictureSheetComposer.PartFrame(placed.Image.Image.FrameName, HudShelfName(hud, placed.Shelf),
            HudImageSheet.Pixels(placed.Cell), HudImageSheet.Pixels(placed.Image.Size)));

    /// <summary>
    /// Paints every written picture, and every alternative a room's loads give it, onto one sheet packed in rows.
    /// </summary>
    private static WrittenPictureSheetComposer.ComposedPictures Compose(RoomBlockSheetInputs inputs, TilesetDefinition tileset,
        string sheetName, SpriteImageColours kind, WrittenPictureSheetComposer.WrittenSubjects written,
        WrittenPictureSheetComposer.WrittenOptions options, RgbColor[] colours)
    {
        // Fixed parts are painted first and allow no alternatives. Subjects may yield one picture
        // per assignment, and part frames only add frames inside fixed parts.
        var (subjects, fixedParts, partFrames) = written;
        // Counts the 16-bit words in one character of the set, for instance 8 for a 16-byte
        // character, so PaintWord can slice exactly one character's bytes.
        var characterWords = BgCharacterSets.CharacterBytes(options.Set) / sizeof(ushort);
        var uploads = RoomBlockUploads.LoadUploads(inputs, tileset);
        // Collects the bytes of every upload a word might read: tileset loads, HUD characters,
        // every option's upload and the bound uploads. Grouping by identity keeps the first bytes
        // met, so earlier sources win on a repeated identity.
        var bytes = uploads.Append(RoomBlockUploads.HudCharacters(inputs))
            .Concat(options.Options.All.Select(option => option.Upload))
            .Concat(options.Bound)
            .GroupBy(upload => upload.Identity)
            .ToDictionary(group => group.Key, group => group.First().Bytes);

        var pictures = new List<WrittenPictureSheetComposer.ShownPicture>();
        // Each fixed part is drawn once, so any character that a room's options could replace
        // makes the part ambiguous, and it throws.
        foreach (var part in fixedParts)
        {
            foreach (var word in part.Words)
            {
                var character = word.Word.CharacterIndex;
                if (!RoomAppearanceComposition.InputsOver(options.Set, [character], options.Options).IsEmpty)
                {
                    throw new InvalidDataException($"{sheetName} part {part.Name} reads {options.Set} character {character}, which a room can show other artwork at.");
                }
            }
            // With no input assigned, each word must still resolve to loaded artwork, or the part
            // cannot be drawn.
            if (!TryCompose(part, part.Name, AppearanceAssignment.OfNoInput, out var shown, options))
            {
                throw new InvalidDataException($"{sheetName} part {part.Name} reads a character its room loads nothing over.");
            }
            pictures.Add(shown);
        }

        // Records, for each subject name, which inputs can change its look. The result returns
        // this so callers know what each picture depends on.
        var inputsOf = new Dictionary<string, ImmutableArray<AppearanceInput>>(StringComparer.Ordinal);
        // Collects the names of pictures composed under an assignment, which the split sheet
        // receives alongside the frames.
        var assigned = new HashSet<string>(StringComparer.Ordinal);
        foreach (var subject in subjects)
        {
            // Only the distinct characters a subject reads decide which inputs bear on it.
            var over = RoomAppearanceComposition.InputsOver(options.Set, subject.Words.Select(word => word.Word.CharacterIndex).Distinct(), options.Options);
            if (!inputsOf.TryAdd(subject.Name, over))
            {
                throw new InvalidDataException($"{sheetName} pictures {subject.Name} twice.");
            }
            // Each assignment may give the subject a different appearance, and each one that
            // composes becomes its own picture under the assignment's name.
            foreach (var assignment in RoomAppearanceComposition.Assignments(over, options.Options, true))
            {
                var throughout = assignment.ShowsLoadThroughout;
                if (TryCompose(subject, assignment.NameOf(subject.Name), assignment, out var shown, options))
                {
                    pictures.Add(shown);
                    assigned.Add(shown.Name);
                }
                else if (throughout)
                {
                    throw new InvalidDataException($"{sheetName} picture {subject.Name} reads a character its room loads nothing over.");
                }
            }
        }

        // Packs left to right in rows at most 8192 pixels wide. A picture that would cross that
        // edge starts a new row below the tallest picture of the current row.
        var corners = new Position16<ImagePixels>[pictures.Count];
        var x = 0;
        var y = 0;
        var rowHeight = 0;
        // The sheet starts at 8 pixels wide, and height is also floored at 8, so an empty sheet is
        // still one tile.
        var width = TilePixels;
        for (var index = 0; index < pictures.Count; index++)
        {
            var size = pictures[index].Size;
            // For example, with x at 8000, a 256-wide picture gives 8256, which is over 8192, so
            // it moves to x 0, y plus rowHeight.
            if (x + size.X > PackedPixels)
            {
                y += rowHeight;
                x = 0;
                rowHeight = 0;
            }
            corners[index] = new Position16<ImagePixels>(x, y);
            x += size.X;
            width = Math.Max(width, x);
            rowHeight = Math.Max(rowHeight, size.Y);
        }
        var height = Math.Max(TilePixels, y + rowHeight);
        // All pictures must fit one sheet. The checked casts below add a ushort overflow check on
        // the sizes.
        if (height > PackedPixels)
        {
            throw new InvalidDataException($"{sheetName}'s pictures need more than one {PackedPixels}-pixel sheet.");
        }

        var canvas = new RoomTileCanvas(new Extent16<ImagePixels>(checked((ushort)width), checked((ushort)height)));
        var frames = new Dictionary<string, SpriteSheetFrameDocument>(StringComparer.Ordinal);
        var placed = new Dictionary<string, Position16<ImagePixels>>(StringComparer.Ordinal);
        // Pictures are painted at their packed corners in list order. Names must be unique across
        // pictures and part frames, since Dictionary.Add throws on a repeat.
        for (var index = 0; index < pictures.Count; index++)
        {
            var picture = pictures[index];
            var corner = corners[index];
            foreach (var word in picture.Words)
            {
                PaintWord(corner + word.Offset, word.Word, bytes, characterWords, colours, canvas, kind);
            }
            placed.Add(picture.Name, corner);
            // Each picture's frame takes the picture's own origin, for example the liquid
            // surface's 7-pixel drop.
            frames.Add(picture.Name, Frame(canvas, corner, picture.Size, kind) with { Origin = picture.Origin });
        }
        foreach (var frame in partFrames)
        {
            // Looks up the packed corner of the named part and shifts the frame's part-relative
            // corner by it, so the part must already have been placed.
            frames.Add(frame.Name, Frame(canvas, placed[frame.Part] + (frame.Corner - Position16<ImagePixels>.Zero), frame.Size, kind));
        }
        return new WrittenPictureSheetComposer.ComposedPictures(canvas.ToSplitRoomSheet(colours, frames, assigned, kind, true), inputsOf);
    }

    /// <summary>A frame the canvas's full width across, <paramref name="rows"/> tiles tall from tile row <paramref name="top"/>.</summary>
    internal static SpriteSheetFrameDocument Frame(RoomTileCanvas canvas, int top, int rows, SpriteImageColours kind) =>
        Frame(canvas, new Position16<ImagePixels>(0, (ushort)(top * TilePixels)),
            new Extent16<ImagePixels>((ushort)canvas.Width, (ushort)(rows * TilePixels)), kind);

    /// <summary>A frame over part of the canvas, with the colour groups its painted pixels use.</summary>
    internal static SpriteSheetFrameDocument Frame(RoomTileCanvas canvas, Position16<ImagePixels> corner, Extent16<ImagePixels> size, SpriteImageColours kind)
    {
        Ensure.NotNull(canvas);
        // Starts with no groups and adds the group of each painted, non-clear pixel's ink placed
        // in this colour kind.
        var groups = ImageColourGroupPainting.None;
        for (var row = 0; row < size.Y; row++)
        {
            for (var column = 0; column < size.X; column++)
            {
                // The canvas inks are stored row-major, so the pixel index is the row times the
                // canvas width plus the column.
                var ink = canvas.Inks[(corner.Y + row) * canvas.Width + corner.X + column];
                if (!ink.IsClear)
                {
                    groups = ImageColourGroupPainting.With(groups, ImageColourGroupPainting.OfInk(ink.PlaceIn(kind)));
                }
            }
        }
        // Frames start with a default origin, and Compose overrides it for pictures that carry
        // one.
        return new SpriteSheetFrameDocument { Corner = corner, Size = size, Origin = default, ColourGroups = groups };
    }

    /// <summary>The escape pictures one writer writes; the Ceres list puts its warning pages first.</summary>
    private static IEnumerable<WrittenPictureSheetComposer.WrittenSubject> Subjects(RoomBlockSheetInputs inputs, TileWordWriter writer) => writer switch
    {
        TileWordWriter.ZebesEscapeText => Typed(inputs.EscapeTypewriter.Get(EscapeTypewriterMessageId.Zebes)),
        TileWordWriter.CeresEscapeText => [.. CeresWarningPages(inputs), .. Typed(inputs.EscapeTypewriter.Get(EscapeTypewriterMessageId.CeresIntro))],
        // The Torizo's writer uploads no escape text; it shows no pictures of its own.
        TileWordWriter.TorizoChozoTalk => [],
        _ => throw new InvalidDataException($"Undefined tile word writer {writer}."),
    };

    /// <summary>
    /// Every Ceres warning page, each read from the installed overlay tilemaps.
    /// </summary>
    private static IEnumerable<WrittenPictureSheetComposer.WrittenSubject> CeresWarningPages(RoomBlockSheetInputs inputs)
    {
        var overlays = inputs.Objects.Areas.CeresEscapeOverlayTilemaps ?? throw new InvalidDataException(
            "The installed area artwork has no Ceres warning tilemaps.");
        foreach (var warning in CeresEscapeOverlayPages.All)
        {
            // Checks that the page fits its 32-tile row. For example, a corner at x 128 is tile
            // column 16, and a width of 20 reaches 36, which throws.
            if (warning.Corner.X / TilePixels % WrittenPictureSheetComposer.SheetTiles
                + warning.Width > WrittenPictureSheetComposer.SheetTiles)
            {
                throw new InvalidDataException($"The Ceres warning page {warning.Name} runs past the end of its row.");
            }
            if (!overlays.TryResolve(warning, out var tiles))
            {
                throw new InvalidDataException($"The installed Ceres warning tilemaps hold no {warning.Name} page.");
            }
            // The page's words are laid out warning.Width to a row, so the picture keeps the
            // page's own shape.
            yield return new WrittenPictureSheetComposer.WrittenSubject(warning.Picture, Rows(BackgroundTileWords.ToWords(tiles.Span), warning.Width));
        }
    }

    /// <summary>One picture for each distinct letter the message types, drawn from its tile base.</summary>
    private static IEnumerable<WrittenPictureSheetComposer.WrittenSubject> Typed(EscapeTypewriterMessage program)
    {
        // The tile base depends on the message, so the same letter maps to different tiles in the
        // Zebes and Ceres messages.
        var tileBase = EscapeTypewriterGlyphTiles.TileBaseOf(program.Id);
        var typed = new HashSet<char>();
        // Each text element is cut to a byte and read as a char, so letters are matched by their
        // low byte.
        foreach (var letter in program.Lines.SelectMany(line => line.Text.Select(text => (char)(byte)text)))
        {
            // Each letter is pictured once, however often it is typed, and letters with no glyph
            // tile are skipped.
            if (!typed.Add(letter)) continue;
            if (EscapeTypewriterGlyphTiles.GlyphOf(letter, tileBase) is not { } tile) continue;
            // Each glyph is a one-word picture at the zero corner, so TryCompose sizes it to a
            // single 8-by-8 tile.
            yield return new WrittenPictureSheetComposer.WrittenSubject(EscapeTypewriterGlyph.PictureOf(program.Id, letter),
                [new WrittenPictureSheetComposer.SubjectWord(default, new SnesBgTilemapWord(BackgroundTileWords.ToWord(tile)))]);
        }
    }

    /// <summary>Where every shelf holds <paramref name="words"/> in order, 32 a row.</summary>
    private static WrittenPictureSheetComposer.SubjectWord[] Rows(ushort[] words) => Rows(words, SheetTiles);

    /// <summary>Where every shelf holds <paramref name="words"/> in order, <paramref name="width"/> a row.</summary>
    private static WrittenPictureSheetComposer.SubjectWord[] Rows(ushort[] words, int width) =>
        words.Select((word, index) => new WrittenPictureSheetComposer.SubjectWord(new Position16<ImagePixels>(index % width * TilePixels, index / width * TilePixels),
            new SnesBgTilemapWord(word))).ToArray();

    /// <summary>
    /// Shows only one period across the shelf, where the installed bytes repeat every period.
    /// </summary>
    private static WrittenPictureSheetComposer.SubjectWord[] OnePeriodAcross(ushort[] words)
    {
        // Only whole 32-word rows are counted. Periods of 2, 4, 8 and 16 are tried, since only
        // divisors of 32 can tile a row evenly.
        var rowsTall = words.Length / SheetTiles;
        for (var period = 2; period < SheetTiles; period += 2)
        {
            if (SheetTiles % period != 0) continue;
            // A period is taken only if every row repeats it. The smallest such period wins, so a
            // row repeating every 4 keeps 4 columns, 32 pixels wide.
            if (!Enumerable.Range(0, rowsTall).All(row => RepeatsAcross(words.AsSpan(row * SheetTiles, SheetTiles), period))) continue;
            var columns = new ushort[rowsTall * period];
            // Copies the first period words of each row into a compact array, which Rows then lays
            // out period words to a row.
            for (var row = 0; row < rowsTall; row++) words.AsSpan(row * SheetTiles, period).CopyTo(columns.AsSpan(row * period, period));
            return Rows(columns, period);
        }
        // When no period fits every row, the words keep their full 32-tile width.
        return Rows(words);
    }


    /// <summary>Whether <paramref name="row"/> repeats its first <paramref name="period"/> words all the way across.</summary>
    private static bool RepeatsAcross(ReadOnlySpan<ushort> row, int period)
    {
        // Compares each later period-sized slice with the first one. Because period divides 32,
        // the slices cover the row exactly.
        for (var from = period; from < row.Length; from += period)
        {
            if (!row.Slice(from, period).SequenceEqual(row.Slice(0, period))) return false;
        }
        return true;
    }


    /// <summary>
    /// Resolves each word's character under the assignment and builds a picture whose word offsets
    /// are measured from the subject's top-left word. It fails as soon as any word has no artwork
    /// to show.
    /// </summary>
    private static bool TryCompose(WrittenPictureSheetComposer.WrittenSubject subject, string name, AppearanceAssignment assignment,
        [NotNullWhen(true)] out WrittenPictureSheetComposer.ShownPicture? picture, WrittenPictureSheetComposer.WrittenOptions options)
    {
        picture = null;
        // The bounds are taken over tile corners, so the size adds one tile. For example, corners
        // at x 0 and 24 give a width of 32.
        var left = subject.Words.Min(word => word.Corner.X);
        var top = subject.Words.Min(word => word.Corner.Y);
        var right = subject.Words.Max(word => word.Corner.X);
        var bottom = subject.Words.Max(word => word.Corner.Y);
        var corner = new Position16<ImagePixels>(left, top);
        var words = new List<WrittenPictureSheetComposer.PictureWord>();
        foreach (var part in subject.Words)
        {
            var word = part.Word;
            if (!RoomAppearanceComposition.TryShowing(new CharacterSpan(options.Set, word.CharacterIndex, 1), assignment, options.Options, options.Content, out var piece))
            {
                return false;
            }
            // Offsets are relative to the picture's own corner, so subjects placed anywhere pack
            // from zero.
            words.Add(new WrittenPictureSheetComposer.PictureWord(part.Corner - corner, new WrittenPictureSheetComposer.ShownWord(word, piece)));
        }
        picture = new WrittenPictureSheetComposer.ShownPicture(name, new Extent16<ImagePixels>(right - left + TilePixels,
            bottom - top + TilePixels), words, subject.Origin);
        return true;
    }
    private static void PaintWord(Position16<ImagePixels> corner, WrittenPictureSheetComposer.ShownWord word, Dictionary<BgArtworkIdentity, ReadOnlyMemory<byte>> bytes,
        int characterWords, RgbColor[] colours, RoomTileCanvas canvas, SpriteImageColours kind)
    {
        var carrier = word.Shown.Artwork;
        // Takes exactly one character's bytes, starting at the shown word offset times two. This
        // throws when the identity is missing from the byte lookup built in Compose.
        var span = bytes[carrier].Span.Slice(word.Shown.WordOffset * sizeof(ushort), characterWords * sizeof(ushort));
        var x = corner.X;
        var y = corner.Y;
        // The colour kind decides between two-bit and the canvas's other tile painter.
        if (Ensure.Listed(SpriteImageColourDefinitions.Colourings, kind).TwoBitCharacters)
        {
            canvas.PaintTwoBppTile(x, y, word.Word, span, colours);
        }
        else
        {
            canvas.PaintTile(x, y, word.Word, span, colours);
        }
    }
    /// <summary>
    /// Pairs the finished sheet with the inputs each subject depends on.
    /// </summary>
    private sealed record ComposedPictures(ComposedSpriteSheet Sheet, IReadOnlyDictionary<string, ImmutableArray<AppearanceInput>> Inputs);

    /// <summary>
    /// A subject's words sit at pixel corners. Origin defaults to zero and is set only for liquid
    /// surfaces.
    /// </summary>
    private sealed record WrittenSubject(string Name, WrittenPictureSheetComposer.SubjectWord[] Words)
    {
        public Offset16<ImagePixels> Origin { get; init; }
    }
    /// <summary>
    /// Words hold offsets from the picture's corner, and Size covers all its tiles.
    /// </summary>
    private sealed record ShownPicture(string Name, Extent16<ImagePixels> Size, List<WrittenPictureSheetComposer.PictureWord> Words, Offset16<ImagePixels> Origin);
    private readonly record struct PictureWord(Offset16<ImagePixels> Offset, WrittenPictureSheetComposer.ShownWord Word);
    private readonly record struct SubjectWord(Position16<ImagePixels> Corner, SnesBgTilemapWord Word);

    /// <summary>What one tile is meant to show among those a room can load there.</summary>
    private readonly record struct ShownWord(SnesBgTilemapWord Word, BgArtworkShown Shown);

    /// <summary>
    /// Subjects may yield several pictures, fixed parts exactly one each, and part frames name a
    /// fixed part to sit inside.
    /// </summary>
    private sealed record WrittenSubjects(List<WrittenPictureSheetComposer.WrittenSubject> Subjects, List<WrittenPictureSheetComposer.WrittenSubject> FixedParts, IReadOnlyList<WrittenPictureSheetComposer.PartFrame> PartFrames);

    /// <summary>
    /// Corner is relative to the named part, not to the sheet.
    /// </summary>
    private sealed record PartFrame(string Name, string Part, Position16<ImagePixels> Corner, Extent16<ImagePixels> Size);

    /// <summary>
    /// Bound lists extra uploads whose bytes join the lookup; Content is passed to every TryShowing
    /// call.
    /// </summary>
    private sealed record WrittenOptions(AppearanceOptions Options, BgCharacterSet Set, IReadOnlyList<BgCharacterUpload> Bound, BgArtworkBindings Content);
}

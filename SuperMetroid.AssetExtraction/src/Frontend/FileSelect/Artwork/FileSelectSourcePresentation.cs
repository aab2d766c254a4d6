/*
 * Reads a layout JSON source and an artwork JSON source, validates both, and compiles them into
 * the tiles, patches and sprites the file-select screen draws. Load reads both streams completely,
 * checks the layout (version 4) and the artwork's key sets and counts (version 1), compiles pages,
 * patches, glyphs and sprites, and then checks that each slot's patch anchors keep their patches
 * on the page. The instance's content identity is the SHA-256 hex of the layout bytes followed by
 * the artwork bytes. Subjects and SubjectNames list the same picture subjects in the same order,
 * the second without needing a loaded instance. ReadLayout, Write and WriteArtwork handle the
 * documents separately.
 */
namespace SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;

using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Menus;
using SuperMetroid.Core.Spatial;
using CoreFileSelect = SuperMetroid.Core.Frontend.FileSelect.Artwork;
using CoreFileSelectMenu = SuperMetroid.Core.Frontend.FileSelect;
using CoreMenus = SuperMetroid.Core.Frontend.Menus;
using CoreSaves = SuperMetroid.Core.Saves;

public sealed partial class FileSelectSourcePresentation
{
    /// <summary>
    /// These fields are assigned only in the constructor, from the grouped records that Load
    /// builds.
    /// </summary>
    internal readonly Dictionary<CoreFileSelect.FileSelectBorder, SpriteComposition> borderSprites;
    internal readonly Dictionary<CoreMenus.MenuMissileFrame, SpriteComposition> cursorSprites;
    internal readonly Dictionary<CoreFileSelectMenu.FileSelectHelmetFrame, SpriteComposition> helmetSprites;
    /// <summary>
    /// Each page array holds 1024 tiles, which CompilePage enforces; Subjects reads them as rows 32
    /// tiles wide.
    /// </summary>
    internal readonly Dictionary<CoreFileSelect.FileSelectPage, BackgroundTile[]> pages;
    private readonly BackgroundTile[] background;
    /// <summary>
    /// Each compiled patch comes from a non-empty cell list whose coordinates are non-negative and
    /// unique within that patch.
    /// </summary>
    internal readonly Dictionary<CoreFileSelect.FileSelectPatch, FileSelectCompiledPatch> patches;
    /// <summary>
    /// Exactly ten tiles, indexed by digit value; Digit guards the index.
    /// </summary>
    private readonly BackgroundTile[] digits;
    private readonly IReadOnlyDictionary<CoreSaves.SaveSlot, BackgroundTile> slotLetters;
    /// <summary>
    /// The number of 8-pixel glyphs the time field occupies: an anchor X of 216 reaches exactly 256
    /// and passes, while 217 is rejected.
    /// </summary>
    private const int TimeGlyphs = 5;

    /// <summary>
    /// This constructor is private, so every instance comes from Load after all validation; it only
    /// unpacks the three grouping records into fields.
    /// </summary>
    private FileSelectSourcePresentation(
        CoreFileSelect.FileSelectPresentation presentation,
        int objectPalette,
        FileSelectPages pages,
        FileSelectGlyphs glyphs,
        FileSelectSprites sprites,
        string contentIdentity)
    {
        Presentation = presentation;
        ContentIdentity = contentIdentity;
        ObjectPalette = objectPalette;
        this.pages = pages.Foreground;
        background = pages.Background;
        patches = pages.Patches;
        digits = glyphs.Digits;
        slotLetters = glyphs.SlotLetters;
        borderSprites = sprites.Borders;
        cursorSprites = sprites.Cursors;
        helmetSprites = sprites.Helmets;
    }

    public CoreFileSelect.FileSelectPresentation Presentation { get; }
    public string ContentIdentity { get; }
    internal int ObjectPalette { get; }

    /// <summary>
    /// Converts the name-keyed layout dictionaries into enum-keyed ones. Border and dynamic anchors
    /// are indexed by name directly, which relies on ReadLayoutDocument having already checked
    /// their exact key sets.
    /// </summary>
    private static CoreFileSelect.FileSelectPlacements Placements(FileSelectLayoutDocument document) => new()
    {
        MainSlots = Keyed(CoreSaves.SaveSlotKeys.Installed, CoreSaves.SaveSlots.All, document.MainSlots, "main slot fields"),
        DataSlots = Keyed(CoreSaves.SaveSlotKeys.Installed, CoreSaves.SaveSlots.All, document.DataSlots, "data slot fields"),
        BorderAnchors = FileSelectPresentationFormat.Borders.ToDictionary(border => border, border => document.BorderAnchors[FileSelectPresentationFormat.BorderName(border)]),
        MainCursorAnchors = Keyed(CoreFileSelectMenu.FileSelectItemKeys.Installed, CoreFileSelectMenu.FileSelectItemRows.MainWithData, document.MainCursorAnchors, "main cursor anchors"),
        DataCursorAnchors = Keyed(CoreFileSelectMenu.FileSelectItemKeys.Installed, CoreFileSelectMenu.FileSelectItemRows.Data, document.DataCursorAnchors, "data cursor anchors"),
        ConfirmationCursorAnchors = Keyed(SuperMetroid.Core.Frontend.YesNoChoiceKeys.Installed, CoreFileSelectMenu.FileSelectItemRows.Confirmation, document.ConfirmationCursorAnchors, "confirmation cursor anchors"),
        HelmetAnchors = Keyed(CoreSaves.SaveSlotKeys.Installed, CoreSaves.SaveSlots.All, document.HelmetAnchors, "helmet anchors"),
        DynamicAnchors = FileSelectPresentationFormat.Anchors.ToDictionary(anchor => anchor, anchor => document.DynamicAnchors[FileSelectPresentationFormat.AnchorName(anchor)]),
        CursorFrameDuration = document.CursorFrameDuration,
        HelmetFrameDuration = document.HelmetFrameDuration
    };

    /// <summary>
    /// Builds one entry per key in keys, looking each key up by its installed name. The count must
    /// match and every key must be found with a non-null value. For example, three save slots with
    /// three entries where one name is misspelled pass the count check but fail the lookup for that
    /// slot.
    /// </summary>
    private static Dictionary<TKey, T> Keyed<TKey, T>(SuperMetroid.Core.InstalledKeys<TKey> names, IReadOnlyList<TKey> keys, Dictionary<string, T>? byName, string what)
        where TKey : struct, Enum
    {
        // A null dictionary is reported as listing zero entries.
        if (byName is null || byName.Count != keys.Count)
            throw new InvalidDataException($"File select lists {byName?.Count ?? 0} {what}, not one for each of its {keys.Count}.");
        return keys.ToDictionary(key => key, key =>
        {
            if (!byName.TryGetValue(names.Of(key), out var value) || value is null)
                throw new InvalidDataException($"File select lists no {what} entry for {key}.");
            return value;
        });
    }

    internal BackgroundTile Digit(int digit)
    {
        // Casting to uint makes a negative digit wrap to a large value, so one comparison rejects
        // both negatives and values of ten or more.
        if ((uint)digit >= 10) throw new ArgumentOutOfRangeException(nameof(digit));
        return digits[digit];
    }

    internal BackgroundTile SlotLetter(CoreSaves.SaveSlot slot) => SuperMetroid.Core.Ensure.Listed(slotLetters, slot, "slot");

    /// <summary>
    /// The background page comes first under a fixed name, then each foreground page in format
    /// order, each 32 tiles wide, then the field subjects; SubjectNames repeats this order.
    /// </summary>
    internal IEnumerable<ScreenPictureSubject> Subjects()
    {
        yield return ScreenPictureSubject.Page("FileSelect.Background", background, 32);
        foreach (var page in FileSelectPresentationFormat.Pages)
            yield return ScreenPictureSubject.Page(CoreFileSelect.FileSelectParts.PageFrame(page), pages[page], 32);
        foreach (var subject in FieldSubjects()) yield return subject;
    }

    /// <summary>
    /// Each patch becomes one rectangular subject spanning its cells, followed by single-cell
    /// blocks for the ten digits, the two tank states and each slot letter.
    /// </summary>
    internal IEnumerable<ScreenPictureSubject> FieldSubjects()
    {
        var cell = new Extent16<CharacterCells>(1, 1);
        foreach (var entry in FileSelectPresentationFormat.Patches)
        {
            var patch = patches[entry];
            var placements = Enumerable.Range(0, patch.Count).Select(patch.Cell).ToArray();
            // The bounding box is taken over the cell offsets. For cells at (2,1), (3,1) and
            // (2,2), left is 2, top is 1, right is 3 and bottom is 2.
            int left = placements.Min(each => each.Offset.X), top = placements.Min(each => each.Offset.Y);
            int right = placements.Max(each => each.Offset.X), bottom = placements.Max(each => each.Offset.Y);
            // In the example the extent is 2x2. The checked context makes a span too large for
            // ushort throw instead of wrapping.
            var extent = checked(new Extent16<CharacterCells>((ushort)(right - left + 1), (ushort)(bottom - top + 1)));
            // The art is nullable so that positions inside the box with no patch cell stay empty;
            // in the example, position (3,2) stays null.
            var art = new BackgroundTile?[extent.X * extent.Y];
            foreach (var placement in placements)
                art[(placement.Offset.Y - top) * extent.X + placement.Offset.X - left] = placement.Tile;
            // The subject is placed at the box's top-left cell offset, so the art array and the
            // offset describe the same area.
            yield return new(CoreFileSelect.FileSelectParts.PatchFrame(entry),
                checked(new Offset16<CharacterCells>((short)left, (short)top)), extent, art);
        }
        // Glyph blocks sit at the default offset with a one-by-one cell extent and a single tile.
        for (int digit = 0; digit < 10; digit++)
            yield return ScreenPictureSubject.Block(CoreFileSelect.FileSelectParts.DigitFrame(digit), default, cell, [Digit(digit)]);
        yield return ScreenPictureSubject.Block(CoreFileSelect.FileSelectParts.TankFrame(false), default, cell, [FileSelectFieldTileDefinitions.EmptyTankTile]);
        yield return ScreenPictureSubject.Block(CoreFileSelect.FileSelectParts.TankFrame(true), default, cell, [FileSelectFieldTileDefinitions.FilledTankTile]);
        foreach (var slot in CoreSaves.SaveSlots.All)
            yield return ScreenPictureSubject.Block(CoreFileSelect.FileSelectParts.LetterFrame(slot), default, cell, [SlotLetter(slot)]);
    }

    /// <summary>
    /// This must yield names in the same order and number as Subjects produces them.
    /// </summary>
    internal static IEnumerable<string> SubjectNames()
    {
        yield return "FileSelect.Background";
        foreach (var page in FileSelectPresentationFormat.Pages)
            yield return CoreFileSelect.FileSelectParts.PageFrame(page);
        foreach (var patch in FileSelectPresentationFormat.Patches)
            yield return CoreFileSelect.FileSelectParts.PatchFrame(patch);
        for (int digit = 0; digit < 10; digit++) yield return CoreFileSelect.FileSelectParts.DigitFrame(digit);
        yield return CoreFileSelect.FileSelectParts.TankFrame(false);
        yield return CoreFileSelect.FileSelectParts.TankFrame(true);
        foreach (var slot in CoreSaves.SaveSlots.All) yield return CoreFileSelect.FileSelectParts.LetterFrame(slot);
    }

    public static FileSelectSourcePresentation Load(Stream layoutSource, Stream artworkSource)
    {
        // Both sources are read into arrays before parsing, so the exact bytes that were parsed
        // are also the bytes hashed for the content identity.
        byte[] layoutBytes = ReadAll(layoutSource), artworkBytes = ReadAll(artworkSource);
        var layout = ReadLayoutDocument(layoutBytes);
        FileSelectArtworkDocument document;
        // JSON parse failures are rewrapped so that every data problem in this method surfaces as
        // InvalidDataException.
        try { document = JsonAssetDocument.Read<FileSelectArtworkDocument>(artworkBytes, ArtworkJson.Options); }
        catch (JsonException exception) { throw new InvalidDataException("Invalid file-select artwork JSON.", exception); }
        if (document.Version != 1) throw new InvalidDataException($"File-select artwork version must be {1}.");
        // The artwork's page keys must be exactly "Background" plus the name of each foreground
        // page.
        ValidateExactKeys(document.Pages, ["Background", ..FileSelectPresentationFormat.Pages.Select(CoreFileSelect.FileSelectParts.PageName)], "file-select pages");
        ValidateExactKeys(document.Patches, FileSelectPresentationFormat.Patches.Select(CoreFileSelect.FileSelectParts.PatchName), "file-select patches");
        ValidateExactKeys(document.Sprites, FileSelectPresentationFormat.SpriteNames, "file-select sprites");
        if (document.Digits is null || document.Digits.Length != 10)
            throw new InvalidDataException("File select requires ten digit cells.");
        if (document.SlotLetters is null || document.SlotLetters.Count != CoreSaves.SaveSlots.All.Count)
            throw new InvalidDataException("File select requires one slot-letter cell for each save slot.");
        // The unsigned cast rejects negative palettes together with values above 7.
        if ((uint)document.ObjectPalette > 7)
            throw new InvalidDataException("File-select object palette must be 0..7.");
        var pages = FileSelectPresentationFormat.Pages.ToDictionary(page => page, page => CompilePage(document, CoreFileSelect.FileSelectParts.PageName(page)));
        var background = CompilePage(document, "Background");
        var patches = new Dictionary<CoreFileSelect.FileSelectPatch, FileSelectCompiledPatch>();
        foreach (var entry in FileSelectPresentationFormat.Patches)
        {
            string name = CoreFileSelect.FileSelectParts.PatchName(entry);
            var patch = document.Patches[name] ?? throw new InvalidDataException($"File-select patch {name} is null.");
            if (patch.Cells is null || patch.Cells.Length == 0) throw new InvalidDataException($"File-select patch {name} is empty.");
            var coordinates = new HashSet<Position16<CharacterCells>>();
            var cells = new FileSelectCompiledPatchCell[patch.Cells.Length];
            for (int index = 0; index < cells.Length; index++)
            {
                var cell = patch.Cells[index] ?? throw new InvalidDataException($"File-select patch {name} cell {index} is null.");
                // HashSet.Add returns false for a coordinate already seen, so a repeated offset
                // and a negative one raise the same error.
                if (cell.X < 0 || cell.Y < 0 || !coordinates.Add(cell.Offset))
                    throw new InvalidDataException($"File-select patch {name} contains an invalid or duplicate coordinate.");
                // Subtracting the zero position turns the cell's position into an offset, which
                // FieldSubjects and ValidatePlacement then read.
                cells[index] = new(cell.Offset - Position16<CharacterCells>.Zero, CompileCell(cell.Cell, $"file-select patch {name} cell {index}"));
            }
            patches.Add(entry, new(cells));
        }
        // Digit tiles keep their document order, so index n is the glyph for n.
        var digits = document.Digits.Select((cell, index) => CompileCell(cell, $"file-select digit {index}")).ToArray();
        // Slot letters go through Keyed first, which checks count and names, and each value is
        // then compiled.
        var letters = Keyed(CoreSaves.SaveSlotKeys.Installed, CoreSaves.SaveSlots.All, document.SlotLetters, "slot letters").ToDictionary(entry => entry.Key, entry => CompileCell(entry.Value, $"file-select slot letter {entry.Key}"));
        var borders = FileSelectPresentationFormat.Borders.ToDictionary(border => border, border => CompileSprite(document, CoreFileSelect.FileSelectParts.BorderSpriteName(border)));
        // Cursor sprites are keyed by the frames of the missile roll animation and helmet sprites
        // by the frames of the turn animation; each frame's sprite is looked up by its frame name.
        var cursors = CoreMenus.MenuMissileAnimationDefinitions.Roll.ToDictionary(frame => frame, frame => CompileSprite(document, CoreMenus.MenuMissileFrames.Name(frame)));
        var helmets = CoreFileSelectMenu.FileSelectHelmetAnimation.Turn.ToDictionary(frame => frame, frame => CompileSprite(document, CoreFileSelect.FileSelectParts.HelmetSpriteName(frame)));
        // This runs after the patches are compiled because the placement check needs their cell
        // offsets.
        ValidatePatchPlacements(layout, patches);
        // The identity covers the raw bytes, so reformatting either JSON file changes it even when
        // the content means the same thing.
        string contentIdentity = Convert.ToHexString(SHA256.HashData([.. layoutBytes, .. artworkBytes]));
        return new(new(Placements(layout)), document.ObjectPalette,
            new(pages, background, patches),
            new(digits, letters), new(borders, cursors, helmets), contentIdentity);
    }

    /// <summary>
    /// Only the layout is read and validated here; no artwork is loaded, and patch placements are
    /// not checked against artwork.
    /// </summary>
    public static CoreFileSelect.FileSelectPresentation ReadLayout(Stream source) =>
        new(Placements(ReadLayoutDocument(ReadAll(source))));

    /// <summary>
    /// Copies from the stream's current position to its end.
    /// </summary>
    private static byte[] ReadAll(Stream source)
    {
        using var destination = new MemoryStream();
        source.CopyTo(destination);
        return destination.ToArray();
    }

    private static FileSelectLayoutDocument ReadLayoutDocument(byte[] bytes)
    {
        FileSelectLayoutDocument document;
        try { document = JsonAssetDocument.Read<FileSelectLayoutDocument>(bytes, ArtworkJson.Options); }
        catch (JsonException exception) { throw new InvalidDataException("Invalid file-select presentation JSON.", exception); }
        if (document.Version != 4) throw new InvalidDataException($"File-select presentation version must be {4}.");
        ValidateExactKeys(document.BorderAnchors, FileSelectPresentationFormat.Borders.Select(FileSelectPresentationFormat.BorderName), "file-select borders");
        ValidateExactKeys(document.DynamicAnchors, FileSelectPresentationFormat.Anchors.Select(FileSelectPresentationFormat.AnchorName), "file-select dynamic anchors");
        // The required count is the number of save slots, which the message calls three.
        if (document.MainSlots is null || document.MainSlots.Count != CoreSaves.SaveSlots.All.Count || document.DataSlots is null || document.DataSlots.Count != CoreSaves.SaveSlots.All.Count)
            throw new InvalidDataException("File select requires three main and three data slot layouts.");
        // Only the values are checked here, for count and screen range; their names are matched to
        // keys later by Keyed in Placements.
        ValidatePoints(document.MainCursorAnchors?.Values.ToArray(), CoreFileSelectMenu.FileSelectItemRows.MainWithData.Count, "main cursor");
        ValidatePoints(document.DataCursorAnchors?.Values.ToArray(), CoreFileSelectMenu.FileSelectItemRows.Data.Count, "data cursor");
        ValidatePoints(document.ConfirmationCursorAnchors?.Values.ToArray(), CoreFileSelectMenu.FileSelectItemRows.Confirmation.Count, "confirmation cursor");
        ValidatePoints(document.HelmetAnchors?.Values.ToArray(), CoreSaves.SaveSlots.All.Count, "helmet");
        // Indexing by name cannot miss here because ValidateExactKeys has just checked these keys.
        foreach (var border in FileSelectPresentationFormat.Borders.Select(FileSelectPresentationFormat.BorderName))
            ValidatePoint(document.BorderAnchors[border], border + " border");
        foreach (var anchor in FileSelectPresentationFormat.Anchors.Select(FileSelectPresentationFormat.AnchorName))
            ValidatePagePoint(document.DynamicAnchors[anchor], anchor + " dynamic anchor");
        // A duration below one update would leave an animation frame with no time on screen, so
        // both must be at least 1.
        if (document.CursorFrameDuration < 1 || document.HelmetFrameDuration < 1)
            throw new InvalidDataException("File-select actor durations must be at least one update.");
        // ValidateSlot also throws on a null slot value.
        foreach (var slot in document.MainSlots.Values.Concat(document.DataSlots.Values)) ValidateSlot(slot);
        return document;
    }

    /// <summary>
    /// Serializes with the artwork JSON options and performs no validation; invalid documents are
    /// rejected only when read back.
    /// </summary>
    public static void Write(Stream output, FileSelectLayoutDocument document) =>
        output.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<FileSelectLayoutDocument>(ArtworkJson.Options)));

    public static void WriteArtwork(Stream output, FileSelectArtworkDocument document) =>
        output.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<FileSelectArtworkDocument>(ArtworkJson.Options)));

    private static void ValidatePatchPlacements(FileSelectLayoutDocument document,
        Dictionary<CoreFileSelect.FileSelectPatch, FileSelectCompiledPatch> patches)
    {
        // Every main and data slot layout is checked against the compiled Energy, NoData and
        // TimeColon patches.
        foreach (var slot in document.MainSlots.Values.Concat(document.DataSlots.Values))
        {
            ValidatePlacement(slot.EnergyAnchor, patches[CoreFileSelect.FileSelectPatch.Energy]);
            ValidatePlacement(slot.NoDataAnchor, patches[CoreFileSelect.FileSelectPatch.NoData]);
            // The colon patch is placed 16 pixels to the right of the time value anchor.
            ValidatePlacement(slot.TimeValueAnchor + new Offset16<PlanePixels>(16, 0), patches[CoreFileSelect.FileSelectPatch.TimeColon]);
            if (slot.TimeValueAnchor.X + TimeGlyphs * 8 > 256)
                throw new InvalidDataException("File-select time field escapes its page.");
        }
    }

    private static BackgroundTile[] CompilePage(FileSelectArtworkDocument document, string name)
    {
        var cells = document.Pages[name];
        // A page is 32x32 cells, so exactly 1024 entries are required.
        if (cells is null || cells.Length != 1024) throw new InvalidDataException($"File-select page {name} requires 1024 cells.");
        return CompileCells(cells, $"file-select page {name}");
    }

    private static SpriteComposition CompileSprite(FileSelectArtworkDocument document, string name) =>
        MenuSpriteCompiler.Compile(document.Sprites[name], $"file-select {name}");

    private static BackgroundTile[] CompileCells(MapPresentationCell[] cells, string owner)
    {
        var tiles = new BackgroundTile[cells.Length];
        for (int index = 0; index < tiles.Length; index++)
            tiles[index] = CompileCell(cells[index], $"{owner} cell {index}");
        return tiles;
    }

    private static BackgroundTile CompileCell(MapPresentationCell cell, string owner) =>
        cell.Placement(32, 32, owner);

    /// <summary>
    /// The NotNull attribute tells nullable analysis that slot is non-null once this returns, which
    /// holds because a null slot throws.
    /// </summary>
    private static void ValidateSlot([System.Diagnostics.CodeAnalysis.NotNull] CoreFileSelect.FileSelectSlotFieldDocument? slot)
    {
        if (slot is null) throw new InvalidDataException("File-select slot layout is null.");
        ValidatePagePoint(slot.EnergyAnchor, "slot energy");
        ValidatePagePoint(slot.HealthAnchor, "slot health");
        ValidatePagePoint(slot.NoDataAnchor, "slot no-data");
        ValidatePagePoint(slot.TimeValueAnchor, "slot time");
    }

    private static void ValidatePoints(Offset16<ScreenPixels>[]? points, int count, string owner)
    {
        // A null array and an array of the wrong length get the same message.
        if (points is null || points.Length != count) throw new InvalidDataException($"File-select {owner} requires {count} points.");
        foreach (var point in points) ValidatePoint(point, owner);
    }

    private static void ValidatePoint(Offset16<ScreenPixels> point, string owner)
    {
        // Screen points allow X up to 511 and Y up to 255, both from 0.
        if (point.X is < 0 or > 511 ||
            point.Y is < 0 or > 255)
            throw new InvalidDataException($"File-select {owner} requires X=0..511 and Y=0..255.");
    }

    private static void ValidatePagePoint(Position16<PlanePixels> point, string owner)
    {
        // Page points are checked only against the upper bound of 256 on each axis.
        if (point.X >= 256 || point.Y >= 256)
            throw new InvalidDataException($"File-select {owner} requires a pixel inside the 256x256 page.");
    }

    /// <summary>
    /// Each cell's character offset is converted to pixels and added to the anchor, and every
    /// resulting pixel must stay below 256 on both axes.
    /// </summary>
    internal static void ValidatePlacement(Position16<PlanePixels> anchor, FileSelectCompiledPatch patch)
    {
        for (int index = 0; index < patch.Count; index++)
        {
            var pixel = anchor + patch.Cell(index).Offset.PixelOffset<PlanePixels>();
            if (pixel.X >= 256 || pixel.Y >= 256)
                throw new InvalidDataException("File-select patch placement escapes its page.");
        }
    }

    /// <summary>
    /// Matching the count and finding every expected key together prove the key set is exactly the
    /// expected one, provided the expected names are distinct. The expected sequence is enumerated
    /// twice, once to count it and once to check it.
    /// </summary>
    private static void ValidateExactKeys<T>(Dictionary<string, T>? values, IEnumerable<string> expected, string owner)
    {
        int count = expected.Count();
        if (values is null || values.Count != count) throw new InvalidDataException($"{owner} requires exactly {count} entries.");
        foreach (var key in expected) if (!values.ContainsKey(key)) throw new InvalidDataException($"{owner} is missing {key}.");
    }

    private sealed partial record FileSelectPages(
        Dictionary<CoreFileSelect.FileSelectPage, BackgroundTile[]> Foreground,
        BackgroundTile[] Background,
        Dictionary<CoreFileSelect.FileSelectPatch, FileSelectCompiledPatch> Patches);

    private sealed partial record FileSelectGlyphs(
        BackgroundTile[] Digits,
        IReadOnlyDictionary<CoreSaves.SaveSlot, BackgroundTile> SlotLetters);

    private sealed partial record FileSelectSprites(
        Dictionary<CoreFileSelect.FileSelectBorder, SpriteComposition> Borders,
        Dictionary<CoreMenus.MenuMissileFrame, SpriteComposition> Cursors,
        Dictionary<CoreFileSelectMenu.FileSelectHelmetFrame, SpriteComposition> Helmets);
}

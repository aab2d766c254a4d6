/*
 * Loads, validates and applies the artwork description for the game options screens: 32x32 tile
 * pages, a background, six-cell controller button labels, language and toggle highlight regions,
 * palettes, and heading and cursor sprites. Load reads one JSON stream, rejects any missing, extra
 * or out-of-range entry, and compiles the pages and sprites into enum-keyed tables held in
 * readonly fields. At runtime, CreatePage hands out a copy of a stored page, and ApplyLanguage,
 * ApplyControllerLabel and ApplySpecialToggle recolour or overwrite cells in that copy. Subjects
 * builds every page variant as a picture subject; SubjectNames yields the same names in the same
 * order without building any pages.
 */
using System.Security.Cryptography;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Menus;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.Core.Frontend.Options.Artwork;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

public sealed partial class GameOptionsSourcePresentation : IStateGraphNode
{
    sealed partial record GameOptionsPages(
        Dictionary<GameOptionsScreen, BackgroundTile[]> Pages,
        BackgroundTile[] Background,
        Dictionary<ControllerButton, BackgroundTile[]> ControllerLabels) : IStateGraphNode;

    sealed partial record GameOptionsSprites(
        Dictionary<GameOptionsPage, SpriteComposition> Headings,
        Dictionary<MenuMissileFrame, SpriteComposition> Cursors) : IStateGraphNode;

    internal readonly Dictionary<GameOptionsPage, SpriteComposition> headingSprites;
    internal readonly Dictionary<MenuMissileFrame, SpriteComposition> cursorSprites;
    readonly Dictionary<GameOptionsScreen, BackgroundTile[]> pages;
    readonly BackgroundTile[] background;
    internal readonly Dictionary<ControllerButton, BackgroundTile[]> controllerLabels;
    /// <summary>
    /// Top-left cell of each assignable action's label. Its key set also decides which actions
    /// ApplyControllerLabel accepts.
    /// </summary>
    internal readonly Dictionary<ControllerAction, Position16<CharacterCells>> controllerLabelAnchors;
    readonly GameOptionsLanguageRegionDocument[] languageRegions;
    /// <summary>
    /// Enabled and disabled cell lists for each special toggle. Both lists are non-empty and never
    /// share a cell, because Load checks this.
    /// </summary>
    readonly Dictionary<GameOptionsToggle, GameOptionsToggleVisualDocument> specialToggles;

    public GameOptionsPresentation Presentation { get; }
    /// <summary>
    /// Upper-case hex SHA-256 of the exact bytes passed to Load. Any byte change, including
    /// whitespace, gives a new identity.
    /// </summary>
    public string ContentIdentity { get; }
    public int CursorPalette { get; }

    GameOptionsSourcePresentation(
        GameOptionsPresentationDocument document,
        GameOptionsPresentation presentation,
        GameOptionsPages pages,
        GameOptionsSprites sprites,
        string contentIdentity)
    {
        Presentation = presentation;
        ContentIdentity = contentIdentity;
        CursorPalette = document.CursorPalette;
        this.pages = pages.Pages;
        background = pages.Background;
        controllerLabels = pages.ControllerLabels;
        // Re-keys the document's string-keyed anchors by action. Load has already checked that
        // every action's key exists, so this indexer cannot miss.
        controllerLabelAnchors = GameOptionsPageRows.ControllerActions.ToDictionary(
            static action => action,
            action => document.ControllerLabelAnchors[ControllerActionKeys.Installed.Of(action)]);
        // ToArray gives this instance its own array of regions, separate from the document's.
        languageRegions = document.LanguageRegions.ToArray();
        // Looks up each toggle by its document name. ValidateExactKeys in Load guarantees each of
        // these names is present.
        specialToggles = GameOptionsPresentationFormat.Toggles.ToDictionary(
            static toggle => toggle,
            toggle => document.SpecialToggles[GameOptionsNames.ToggleName(toggle)]);
        SelectedPalette = document.SelectedPalette;
        UnselectedPalette = document.UnselectedPalette;
        headingSprites = sprites.Headings;
        cursorSprites = sprites.Cursors;
    }

    public int SelectedPalette { get; }
    public int UnselectedPalette { get; }

    /// <summary>
    /// Returns a copy, so a caller can recolour or relabel cells by assignment without changing the
    /// stored page that later calls start from.
    /// </summary>
    internal BackgroundTile[] CreatePage(GameOptionsScreen tilemap) => (BackgroundTile[])pages[tilemap].Clone();

    /// <summary>
    /// Recolours every language region: the region whose Language matches gets SelectedPalette and
    /// every other region gets UnselectedPalette, so exactly the chosen language reads as
    /// highlighted.
    /// </summary>
    internal void ApplyLanguage(Span<BackgroundTile> primaryPage, TextLanguage language)
    {
        foreach (GameOptionsLanguageRegionDocument region in languageRegions)
            ApplyPalette(
                primaryPage,
                region.Cells,
                language == region.Language ? SelectedPalette : UnselectedPalette);
    }

    /// <summary>
    /// Flattens all regions into one cell list. Load keeps the regions disjoint, so the list has no
    /// duplicate cells.
    /// </summary>
    int[] LanguageCells() => languageRegions.SelectMany(static region => region.Cells).ToArray();

    internal void ApplyControllerLabel(Span<BackgroundTile> page, ControllerAction action, ControllerButton button)
    {
        // An action without an anchor is rejected here, before any cell of the page is written.
        if (!controllerLabelAnchors.ContainsKey(action))
            throw new ArgumentOutOfRangeException(nameof(action), action, "Not an assignable action.");
        BackgroundTile[] glyph = Ensure.Listed(controllerLabels, button, nameof(button));
        // Copies the six glyph tiles into the 2x3 block at the action's anchor, so the label fully
        // replaces whatever tiles were there.
        foreach (GameOptionsLabelCell cell in ControllerLabelCells(action)) page[cell.PageCell] = glyph[cell.GlyphCell];
    }

    /// <summary>
    /// Yields the page index and glyph index for each cell of the 2x3 label block, row by row. For
    /// example, anchor X=5, Y=10 gives page cells 325, 326, 327 for glyph cells 0, 1, 2, then 357,
    /// 358, 359 for glyph cells 3, 4, 5, using 32 cells per row.
    /// </summary>
    IEnumerable<GameOptionsLabelCell> ControllerLabelCells(ControllerAction action)
    {
        Position16<CharacterCells> anchor = Ensure.Listed(controllerLabelAnchors, action, nameof(action));
        for (int row = 0; row < 2; row++)
        for (int column = 0; column < 3; column++)
            yield return new((anchor.Y + row) * 32 + anchor.X + column, row * 3 + column);
    }

    /// <summary>
    /// Colours the two choices in opposite palettes: with enabled true the Enabled cells get
    /// SelectedPalette and the Disabled cells get UnselectedPalette. Because the two cell sets are
    /// disjoint, the second pass never overwrites the first.
    /// </summary>
    internal void ApplySpecialToggle(Span<BackgroundTile> page, GameOptionsToggle name, bool enabled)
    {
        ApplyPalette(page, ToggleChoiceCells(name, GameOptionsToggleState.Enabled), enabled ? SelectedPalette : UnselectedPalette);
        ApplyPalette(page, ToggleChoiceCells(name, GameOptionsToggleState.Disabled), enabled ? UnselectedPalette : SelectedPalette);
    }

    int[] ToggleChoiceCells(GameOptionsToggle name, GameOptionsToggleState state)
        => state == GameOptionsToggleState.Enabled
            ? specialToggles[name].EnabledCells
            : specialToggles[name].DisabledCells;

    /// <summary>
    /// Changes only ColourVariant and keeps each tile's other fields. Every cell index must lie in
    /// 0..1023, which Load checks for region and toggle cells.
    /// </summary>
    static void ApplyPalette(Span<BackgroundTile> page, IEnumerable<int> cells, int palette)
    {
        foreach (int cell in cells) page[cell] = page[cell] with { ColourVariant = palette };
    }

    /// <summary>
    /// Enumerates the background, each base page with its changeable cells, then one variant per
    /// language, per action and button pair, and per special page, toggle and state. The order and
    /// names must stay matched to SubjectNames.
    /// </summary>
    internal IEnumerable<ScreenPictureSubject> Subjects()
    {
        // 32 is the page width and height in cells, matching the 1024-cell pages.
        int textureSize = 32;
        yield return ScreenPictureSubject.Page("Options.Background", background, textureSize);
        foreach (GameOptionsScreen tilemap in GameOptionsPresentationFormat.Tilemaps)
            yield return ScreenPictureSubject.Page(GameOptionsNames.PageFrame(tilemap), pages[tilemap], textureSize, DynamicCells(tilemap));
        foreach (TextLanguage language in TextLanguageKeys.InListedOrder)
        {
            // Each variant starts from a fresh copy of the stored page, so earlier variants never
            // leak into later ones.
            BackgroundTile[] languagePage = CreatePage(GameOptionsScreen.Primary);
            ApplyLanguage(languagePage, language);
            yield return ScreenPictureSubject.Cells(GameOptionsNames.LanguageFrame(language), languagePage, textureSize, LanguageCells());
        }
        foreach (ControllerAction action in GameOptionsPageRows.ControllerActions)
        {
            // The label cells depend only on the action, so they are computed once per action and
            // reused for every button.
            int[] cells = ControllerLabelCells(action).Select(static cell => cell.PageCell).ToArray();
            foreach (ControllerButton button in GameOptionsPresentationDefinitions.ControllerLabelButtons)
            {
                // Controller label variants are always drawn on the English controller settings
                // page. Only the label cells are reported, so the subject describes just those
                // cells.
                BackgroundTile[] labelPage = CreatePage(GameOptionsScreen.Settings(GameOptionsPage.Controller, TextLanguage.English));
                ApplyControllerLabel(labelPage, action, button);
                yield return ScreenPictureSubject.Cells(
                    GameOptionsNames.ControllerLabelFrame(action, button),
                    labelPage,
                    textureSize,
                    cells);
            }
        }
        foreach (GameOptionsScreen special in TextLanguageKeys.InListedOrder.Select(language => GameOptionsScreen.Settings(GameOptionsPage.Special, language)))
        foreach (GameOptionsToggle toggle in GameOptionsPresentationFormat.Toggles)
        foreach (bool enabled in new[] { false, true })
        {
            BackgroundTile[] togglePage = CreatePage(special);
            ApplySpecialToggle(togglePage, toggle, enabled);
            // Both choices are reported as the changed cells, because the palette of each one
            // flips with the state.
            int[] cells = [.. ToggleChoiceCells(toggle, GameOptionsToggleState.Enabled), .. ToggleChoiceCells(toggle, GameOptionsToggleState.Disabled)];
            yield return ScreenPictureSubject.Cells(GameOptionsNames.ToggleFrame(special, toggle, enabled), togglePage, textureSize, cells);
        }
    }

    /// <summary>
    /// Gives the subject names in the same order as Subjects without loading a document. With T
    /// toggles, the last section yields 2T names for each listed language, for example 12 names for
    /// three toggles and two languages.
    /// </summary>
    internal static IEnumerable<string> SubjectNames()
    {
        yield return "Options.Background";
        foreach (GameOptionsScreen tilemap in GameOptionsPresentationFormat.Tilemaps) yield return GameOptionsNames.PageFrame(tilemap);
        foreach (TextLanguage language in TextLanguageKeys.InListedOrder) yield return GameOptionsNames.LanguageFrame(language);
        foreach (ControllerAction action in GameOptionsPageRows.ControllerActions)
            foreach (ControllerButton button in GameOptionsPresentationDefinitions.ControllerLabelButtons)
                yield return GameOptionsNames.ControllerLabelFrame(action, button);
        foreach (GameOptionsScreen special in TextLanguageKeys.InListedOrder.Select(language => GameOptionsScreen.Settings(GameOptionsPage.Special, language)))
        foreach (GameOptionsToggle toggle in GameOptionsPresentationFormat.Toggles)
        foreach (bool enabled in new[] { false, true })
        {
            yield return GameOptionsNames.ToggleFrame(special, toggle, enabled);
        }
    }

    /// <summary>
    /// Lists the cells that runtime calls may change on each kind of page: language regions on the
    /// primary page, label blocks on the controller page, and both toggle choices on the special
    /// page. Any other page value throws.
    /// </summary>
    IEnumerable<int> DynamicCells(GameOptionsScreen tilemap) => tilemap.Page switch
    {
        GameOptionsPage.Primary => LanguageCells(),
        GameOptionsPage.Controller => GameOptionsPageRows.ControllerActions.SelectMany(action => ControllerLabelCells(action).Select(cell => cell.PageCell)),
        GameOptionsPage.Special => GameOptionsPresentationFormat.Toggles.SelectMany(toggle => ToggleChoiceCells(toggle, GameOptionsToggleState.Enabled).Concat(ToggleChoiceCells(toggle, GameOptionsToggleState.Disabled))),
        _ => throw new ArgumentOutOfRangeException(nameof(tilemap), tilemap, "Undefined options page.")
    };

    public static GameOptionsSourcePresentation Load(Stream source)
    {
        // Buffers the whole stream, so the same bytes are both parsed and hashed for
        // ContentIdentity.
        byte[] bytes; using (MemoryStream buffer = new()) { source.CopyTo(buffer); bytes = buffer.ToArray(); }
        GameOptionsPresentationDocument document;
        // JSON syntax or shape errors are rethrown as InvalidDataException, so callers handle a
        // single error type for bad content.
        try { document = JsonAssetDocument.Read<GameOptionsPresentationDocument>(bytes, ArtworkJson.Options); }
        catch (JsonException exception) { throw new InvalidDataException("Invalid options presentation JSON.", exception); }
        if (document.Version != 3)
            throw new InvalidDataException("Options presentation version must be 3.");
        // The page set must be exactly Background plus one entry per tilemap name. The same
        // exact-key rule then applies to labels, toggles and sprites.
        ValidateExactKeys(document.Pages, ["Background", .. GameOptionsPresentationFormat.Tilemaps.Select(GameOptionsNames.PageName)], "options pages");
        ValidateExactKeys(document.ControllerLabels, GameOptionsPresentationDefinitions.ControllerLabelButtons.Select(GameOptionsNames.ControllerLabelName).ToArray(), "options controller labels");
        ValidateExactKeys(document.SpecialToggles, GameOptionsPresentationFormat.Toggles.Select(GameOptionsNames.ToggleName).ToArray(), "options special toggles");
        ValidateExactKeys(
            document.Sprites,
            [.. GameOptionsPresentationFormat.MenuPages.Select(GameOptionsNames.HeadingSpriteName), .. MenuMissileFrames.Names],
            "options sprites");
        // The layout values are handed to GameOptionsLayoutFile before the anchor, region and
        // palette checks below, so its own checks run first.
        GameOptionsPresentation presentation = GameOptionsLayoutFile.Presentation(
            document.HeadingAnchors,
            document.CursorAnchors,
            document.CursorFrameDuration);
        // Requires the anchor map to have exactly one entry per controller action, keyed by the
        // action's installed key. A missing, extra or null map fails here, before the constructor
        // indexes it.
        if (document.ControllerLabelAnchors is null
            || document.ControllerLabelAnchors.Count != GameOptionsPageRows.ControllerActions.Count
            || GameOptionsPageRows.ControllerActions.Any(action => !document.ControllerLabelAnchors.ContainsKey(ControllerActionKeys.Installed.Of(action))))
            throw new InvalidDataException("Options require each controller action's label anchor, keyed by the action.");
        // Exactly four language regions are accepted. Each region is checked for null and empty
        // cell lists further down.
        if (document.LanguageRegions is null || document.LanguageRegions.Length != 4)
            throw new InvalidDataException("Options require four primary-language highlight regions.");
        ValidatePalette(document.SelectedPalette, nameof(document.SelectedPalette));
        ValidatePalette(document.UnselectedPalette, nameof(document.UnselectedPalette));
        ValidatePalette(document.CursorPalette, nameof(document.CursorPalette));
        // Equal palettes would make highlighted and plain choices look the same, so they are
        // rejected.
        if (document.SelectedPalette == document.UnselectedPalette)
            throw new InvalidDataException("Options selected and unselected palettes must differ.");
        Dictionary<GameOptionsScreen, BackgroundTile[]> tilemaps = GameOptionsPresentationFormat.Tilemaps.ToDictionary(
            static tilemap => tilemap,
            tilemap => CompilePage(document, GameOptionsNames.PageName(tilemap)));
        BackgroundTile[] backgroundPage = CompilePage(document, "Background");
        Dictionary<ControllerButton, BackgroundTile[]> controllerLabels = [];
        foreach (ControllerButton button in GameOptionsPresentationDefinitions.ControllerLabelButtons)
        {
            string name = GameOptionsNames.ControllerLabelName(button);
            MapPresentationCell[] cells = document.ControllerLabels[name];
            // Six cells form the 2x3 block that ApplyControllerLabel copies, with glyph indices
            // 0..5.
            if (cells is null || cells.Length != 6)
                throw new InvalidDataException($"Options controller label {name} requires six cells.");
            controllerLabels.Add(button, CompileCells(cells, $"options controller label {name}"));
        }
        // Keeps the label block, sized by ControllerLabelSize, inside the 32x32 page for every
        // anchor.
        foreach (Position16<CharacterCells> point in document.ControllerLabelAnchors.Values)
            ValidateTilePoint(point, "controller-label anchor", GameOptionsPageDefinitions.ControllerLabelSize);

        // Shared across all language regions, so one cell cannot belong to two regions.
        HashSet<int> claimed = [];
        foreach (GameOptionsLanguageRegionDocument region in document.LanguageRegions)
        {
            if (region is null || region.Cells is null || region.Cells.Length == 0) throw new InvalidDataException("Each options language region requires cells.");
            ValidateCellSet(region.Cells, claimed, "language region");
        }
        foreach (GameOptionsToggle toggle in GameOptionsPresentationFormat.Toggles)
        {
            string name = GameOptionsNames.ToggleName(toggle);
            GameOptionsToggleVisualDocument choice = document.SpecialToggles[name];
            if (choice is null || choice.EnabledCells is null || choice.DisabledCells is null || choice.EnabledCells.Length == 0 || choice.DisabledCells.Length == 0)
                throw new InvalidDataException($"Options toggle {name} requires enabled and disabled cells.");
            // A new set for each toggle: a toggle's enabled and disabled cells must not overlap,
            // but different toggles may share cells.
            HashSet<int> toggleClaimed = [];
            ValidateCellSet(choice.EnabledCells, toggleClaimed, $"{name} enabled");
            ValidateCellSet(choice.DisabledCells, toggleClaimed, $"{name} disabled");
        }
        Dictionary<GameOptionsPage, SpriteComposition> headings = GameOptionsPresentationFormat.MenuPages.ToDictionary(
            static page => page,
            page => CompileSprite(document, GameOptionsNames.HeadingSpriteName(page)));
        // Cursor sprites are compiled for each frame in the Roll animation, looked up by that
        // frame's name.
        Dictionary<MenuMissileFrame, SpriteComposition> cursors = MenuMissileAnimationDefinitions.Roll.ToDictionary(
            static frame => frame,
            frame => CompileSprite(document, MenuMissileFrames.Name(frame)));
        return new(
            document,
            presentation,
            new(tilemaps, backgroundPage, controllerLabels),
            new(headings, cursors),
            Convert.ToHexString(SHA256.HashData(bytes)));
    }

    /// <summary>
    /// Serializes with the same options as Load reads with. No validation happens here, so a
    /// document that Load would reject can still be written.
    /// </summary>
    public static void Write(Stream output, GameOptionsPresentationDocument document)
    {
        byte[] bytes = JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<GameOptionsPresentationDocument>(ArtworkJson.Options));
        output.Write(bytes);
    }

    static BackgroundTile[] CompilePage(GameOptionsPresentationDocument document, string name)
    {
        MapPresentationCell[] cells = document.Pages[name];
        // 1024 cells is one full 32x32 page, the size every later cell index assumes.
        if (cells is null || cells.Length != 1024) throw new InvalidDataException($"Options page {name} requires 1024 cells.");
        return CompileCells(cells, $"options page {name}");
    }

    static SpriteComposition CompileSprite(GameOptionsPresentationDocument document, string name) => MenuSpriteCompiler.Compile(document.Sprites[name], $"options {name}");

    static BackgroundTile[] CompileCells(MapPresentationCell[] cells, string owner)
    {
        BackgroundTile[] result = new BackgroundTile[cells.Length];
        // Passes each cell the 32x32 page size and a label naming its owner and index, so an error
        // points at the exact cell.
        for (int index = 0; index < cells.Length; index++) result[index] = cells[index].Placement(32, 32, $"{owner} cell {index}");
        return result;
    }

    /// <summary>
    /// A matching count plus every expected name present means the dictionary holds no extra keys,
    /// as long as the expected names are distinct.
    /// </summary>
    static void ValidateExactKeys<T>(Dictionary<string, T> values, string[] expected, string owner)
    {
        if (values is null || values.Count != expected.Length) throw new InvalidDataException($"{owner} requires exactly {expected.Length} named entries.");
        foreach (string name in expected)
            if (!values.ContainsKey(name)) throw new InvalidDataException($"{owner} is missing {name}.");
    }

    static void ValidateCellSet(int[] cells, HashSet<int> claimed, string owner)
    {
        foreach (int cell in cells)
            if (cell is < 0 or >= 1024 || !claimed.Add(cell))
                throw new InvalidDataException($"Options {owner} contains an invalid or duplicate cell {cell}.");
    }

    static void ValidateTilePoint(Position16<CharacterCells> point, string owner, Extent16<CharacterCells> size)
    {
        // The point plus the size must fit inside the page. For example, X=30 with width 3 reaches
        // 33 and is rejected, while X=29 just fits.
        if (point.X < 0 || point.Y < 0
            || point.X + size.X > 32
            || point.Y + size.Y > 32)
            throw new InvalidDataException($"Options {owner} escapes the 32x32 page.");
    }

    static void ValidatePalette(int palette, string owner)
    {
        // Casting to uint turns a negative value into a very large one, so this single comparison
        // rejects both negatives and values of 8 or more.
        if ((uint)palette >= 8) throw new InvalidDataException($"Options {owner} must be 0..7.");
    }
}

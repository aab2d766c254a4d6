/*
 * Builds the options menu's presentation JSON from the cartridge bus in one pass of Extract. Pages
 * come from the backdrop's raw tilemap and each screen's decompressed tilemap. Controller labels
 * come from fixed-length word runs in the menu bank; headings, cursor places and the missile's
 * frames come from spritemaps and operand words. Label anchors, language regions and toggle cells
 * are computed from layout constants rather than read. Everything is gathered into one document
 * and serialized once.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Menus;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.Core.Frontend.Options.Artwork;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend;

/// <summary>
/// Reads the options menu (options-menu-artwork.json): each screen's compressed tilemap and the
/// menu backdrop page; the controller labels' six words; the headings' and cursor missile's menu
/// spritemaps; the heading places (their column and row operands) and each cursor row's Y word
/// (four bytes a row) at the page's cursor column. The labels' anchors, the language highlight
/// regions and the special toggles' cells follow GameOptionsPageDefinitions.
/// </summary>
public static partial class GameOptionsPresentationExtractor
{
    /// <summary>
    /// Width of one tilemap row in cells. It turns row spacings into cell-index strides and is the
    /// width every cell is built with.
    /// </summary>
    private const int Columns = GameOptionsPageDefinitions.MenuTilemapWidth;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        // The backdrop is read raw with the same byte count the screens decompress to, so every
        // page has the same cell count.
        Dictionary<string, MapPresentationCell[]> pages = new(StringComparer.Ordinal)
        {
            [GameOptionsPresentationFormat.BackgroundPageName] = Cells(BackgroundTileWords.ToTiles(
                RomDataReader.ReadFixedBank(bus, MapSourceDefinitions.Menu.Background, GameOptionsSourceDefinitions.TilemapByteCount))),
        };
        foreach (GameOptionsScreen screen in GameOptionsPresentationFormat.Tilemaps)
        {
            GameOptionsPageResource page = GameOptionsSourceDefinitions.Pages[screen];
            // Each screen's tilemap is decompressed from its page address into TilemapByteCount
            // bytes before it is decoded.
            pages.Add(GameOptionsNames.PageName(screen), Cells(BackgroundTileWords.ToTiles(RomDataReader.Decompress(
                bus, page.Address, GameOptionsSourceDefinitions.TilemapByteCount, 0x40_0000))));
        }

        Dictionary<string, MapPresentationCell[]> labels = new(StringComparer.Ordinal);
        foreach (ControllerButton button in GameOptionsPresentationDefinitions.ControllerLabelButtons)
        {
            // The per-button source is OR'd into the menu bank to form a full address. Two bytes
            // are read per cell, so each label spans ControllerLabelCellCount words.
            labels.Add(GameOptionsNames.ControllerLabelName(button), Cells(BackgroundTileWords.ToTiles(RomDataReader.ReadFixedBank(
                bus, GameOptionsSourceDefinitions.MenuBank | GameOptionsSourceDefinitions.ControllerLabelSources[button],
                GameOptionsPageDefinitions.ControllerLabelCellCount * 2))));
        }

        Dictionary<string, Position16<CharacterCells>> labelAnchors = new(StringComparer.Ordinal);
        // Anchors share one column and step down by AnchorRowSpacing rows. The action at place 2
        // sits at FirstAnchorRow plus twice the spacing.
        for (int place = 0; place < GameOptionsPageRows.ControllerActions.Count; place++)
        {
            labelAnchors.Add(ControllerActionKeys.Installed.Of(GameOptionsPageRows.ControllerActions[place]), new(
                GameOptionsPageDefinitions.ControllerLabels.AnchorColumn,
                GameOptionsPageDefinitions.ControllerLabels.FirstAnchorRow + place * GameOptionsPageDefinitions.ControllerLabels.AnchorRowSpacing));
        }

        // The four highlight regions take rows LanguageRowSpacing apart from the first region's
        // byte offset, English and Japanese in turn.
        GameOptionsLanguageRegionDocument[] regions = [.. Enumerable.Range(0, GameOptionsPageDefinitions.LanguageRegions.RowCount)
            .Select(region =>
            {
                // Even regions are English and odd ones Japanese, and each language's byte count
                // sets the length of its run.
                TextLanguage language = region % 2 == 0 ? TextLanguage.English : TextLanguage.Japanese;
                int bytes = language == TextLanguage.English
                    ? GameOptionsPageDefinitions.LanguageRegions.EnglishByteCount
                    : GameOptionsPageDefinitions.LanguageRegions.JapaneseByteCount;
                // The byte offset is halved into a cell index, one word a cell. With a first byte
                // offset of 0x100, a spacing of 2 and 32 columns, region 1 starts at cell 128 + 64
                // = 192.
                int first = GameOptionsPageDefinitions.LanguageRegions.FirstByteOffset / 2
                    + region * GameOptionsPageDefinitions.LanguageRegions.LanguageRowSpacing * Columns;
                // The region is a run of consecutive cell indexes, bytes / 2 of them.
                return new GameOptionsLanguageRegionDocument { Language = language, Cells = [.. Enumerable.Range(first, bytes / 2)] };
            })];

        // Each toggle's row lies SettingRowSpacing rows below the last; its enabled choice comes
        // first and its disabled choice ChoiceCellSpacing cells on.
        Dictionary<string, GameOptionsToggleVisualDocument> toggles = new(StringComparer.Ordinal);
        for (int place = 0; place < GameOptionsPresentationFormat.Toggles.Count; place++)
        {
            // Same cell arithmetic as the language regions: halve the byte offset, then add
            // SettingRowSpacing rows of Columns cells for each toggle.
            int first = GameOptionsPageDefinitions.SpecialToggles.FirstByteOffset / 2
                + place * GameOptionsPageDefinitions.SpecialToggles.SettingRowSpacing * Columns;
            // Both choices cover the same number of cells, so the disabled run is the enabled run
            // shifted by ChoiceCellSpacing.
            int cells = GameOptionsPageDefinitions.SpecialToggles.PaletteRegionByteCount / 2;
            toggles.Add(GameOptionsNames.ToggleName(GameOptionsPresentationFormat.Toggles[place]), new GameOptionsToggleVisualDocument
            {
                EnabledCells = [.. Enumerable.Range(first, cells)],
                DisabledCells = [.. Enumerable.Range(first + GameOptionsPageDefinitions.SpecialToggles.ChoiceCellSpacing, cells)],
            });
        }

        Dictionary<string, SpriteVisualPart[]> sprites = new(StringComparer.Ordinal);
        Dictionary<string, Offset16<ScreenPixels>> headings = new(StringComparer.Ordinal);
        Dictionary<string, Dictionary<string, Offset16<ScreenPixels>>> cursors = new(StringComparer.Ordinal);
        // All headings share this one row word; only their columns are read per page.
        int headingRow = RomDataReader.ReadWordFixedBank(bus, GameOptionsSourceDefinitions.HeadingRowOperand);
        foreach (GameOptionsPage page in GameOptionsPresentationFormat.MenuPages)
        {
            string menu = GameOptionsPresentationFormat.MenuName(page);
            sprites.Add(GameOptionsNames.HeadingSpriteName(page), MenuSpriteExtractor.Read(bus, GameOptionsSourceDefinitions.HeadingSpritemaps[page]));
            headings.Add(menu, new(RomDataReader.ReadWordFixedBank(bus, GameOptionsSourceDefinitions.HeadingColumnOperands[page]), headingRow));
            // Each cursor row's Y is read at the page's table address plus its place times
            // CursorRowStride, so the third row's Y sits two strides in. Its X is the page's fixed
            // cursor column. ToDictionary throws if two rows share a name.
            var rows = GameOptionsLayoutFile.CursorRowsOn(page);
            cursors.Add(menu, rows.Select((row, place) => KeyValuePair.Create(row.Name, new Offset16<ScreenPixels>(
                GameOptionsSourceDefinitions.CursorColumns[page],
                RomDataReader.ReadWordFixedBank(bus, GameOptionsSourceDefinitions.CursorRowTables[page]
                    + place * GameOptionsSourceDefinitions.CursorRowStride)))).ToDictionary(StringComparer.Ordinal));
        }
        // The missile's frames join the heading sprites in one dictionary, so a name shared with a
        // heading makes Add throw.
        foreach (MenuMissileFrame frame in MenuMissileAnimationDefinitions.Roll)
            sprites.Add(MenuMissileFrames.Name(frame), MenuSpriteExtractor.Read(bus, MenuMissileSpritemaps.SpritemapId(frame)));

        using MemoryStream json = new();
        GameOptionsSourcePresentation.Write(json, new GameOptionsPresentationDocument
        {
            Version = GameOptionsPresentationFormat.Version,
            Pages = pages,
            ControllerLabels = labels,
            ControllerLabelAnchors = labelAnchors,
            LanguageRegions = regions,
            SpecialToggles = toggles,
            Sprites = sprites,
            HeadingAnchors = headings,
            CursorAnchors = cursors,
            SelectedPalette = GameOptionsPageDefinitions.TilePalettes.Selected,
            UnselectedPalette = GameOptionsPageDefinitions.TilePalettes.Unselected,
            // The cursor is drawn in the palette its spritemap's first part names.
            CursorPalette = sprites[MenuMissileFrames.Name(MenuMissileAnimationDefinitions.Roll[0])].FirstOrDefault()?.Palette ?? 0,
            CursorFrameDuration = MenuAnimationTimings.MissileFrameDuration(bus),
        });
        return json.ToArray();
    }

    /// <summary>
    /// Builds every cell with the menu's row width.
    /// </summary>
    private static MapPresentationCell[] Cells(BackgroundTile[] tiles) =>
        [.. tiles.Select(tile => MapPresentationCell.Of(tile, Columns))];
}

/*
 * Builds the file-select screen's two JSON payloads from the cartridge bus: a layout document of
 * slot fields, anchors and frame durations, and an artwork document of pages, patches, glyph cells
 * and spritemaps. Extract reads the backdrop tilemap, the missile and helmet spritemaps and the
 * two frame durations through the bus. It fills every other entry with blank cells, empty part
 * lists or zero anchors, then serializes each document into its own memory stream. The private
 * Cell helper builds every tile with the same column count, so all cells share one page width.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.FileSelect;
using SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Menus;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend;

/// <summary>
/// Reads the file-select screen (file-select.json and file-select-artwork.json): the menu
/// backdrop page, the digit and slot-letter cells, the cursor missile's and the helmet's menu
/// spritemaps, the cursor and helmet places, and the two actors' holds. Where the cartridge keeps
/// the pages' text tilemaps, the field patches, the border spritemaps and the slot fields', borders'
/// and dynamic anchors is data the repository lacks: the pages stand blank, each patch is one blank
/// cell, the borders have no parts and those anchors stand at the page's origin.
/// </summary>
public static partial class FileSelectPresentationExtractor
{
    /// <summary>
    /// Passes the layout bytes as the first argument and the artwork bytes as the second. Nothing
    /// is cached, so each call reads the bus again.
    /// </summary>
    public static FileSelectExtraction Extract(ISnesAddressSpace bus)
    {
        // The same blank cell fills every placeholder page and is also each patch's only cell.
        MapPresentationCell blank = Cell(FileSelectFieldTileDefinitions.BlankTile);
        // Ordinal keys match names by exact character codes. The backdrop is read as TilemapBytes
        // raw bytes from the menu background address and decoded word by word into tiles.
        Dictionary<string, MapPresentationCell[]> pages = new(StringComparer.Ordinal)
        {
            [FileSelectPresentationFormat.BackgroundPageName] = [.. BackgroundTileWords.ToTiles(RomDataReader.ReadFixedBank(
                bus, MapSourceDefinitions.Menu.Background, MapSourceDefinitions.Menu.TilemapBytes)).Select(Cell)],
        };
        // Each listed page gets CellCount blank cells. Add throws if a page name repeats or equals
        // the backdrop's name.
        foreach (FileSelectPage page in FileSelectPresentationFormat.Pages)
            pages.Add(FileSelectParts.PageName(page), [.. Enumerable.Repeat(blank, FileSelectPresentationFormat.CellCount)]);

        Dictionary<string, SpriteVisualPart[]> sprites = new(StringComparer.Ordinal);
        // Borders get empty part arrays, so they draw nothing. All three sprite groups share one
        // dictionary, so a name clash between a border, a missile frame and a helmet frame makes
        // Add throw.
        foreach (FileSelectBorder border in FileSelectPresentationFormat.Borders)
            sprites.Add(FileSelectParts.BorderSpriteName(border), []);
        foreach (MenuMissileFrame frame in MenuMissileAnimationDefinitions.Roll)
            sprites.Add(MenuMissileFrames.Name(frame), MenuSpriteExtractor.Read(bus, MenuMissileSpritemaps.SpritemapId(frame)));
        foreach (FileSelectHelmetFrame frame in FileSelectHelmetAnimation.Turn)
            sprites.Add(FileSelectParts.HelmetSpriteName(frame), MenuSpriteExtractor.Read(bus, FileSelectHelmetSpritemaps.SpritemapId(frame)));

        // Digits holds ten cells indexed by the digit itself, so Digits[7] is the cell for 7.
        // ObjectPalette falls back to 0 when the first roll frame has no parts.
        FileSelectArtworkDocument artwork = new()
        {
            Version = FileSelectPresentationFormat.ArtworkVersion,
            Pages = pages,
            Patches = FileSelectPresentationFormat.Patches.ToDictionary(
                FileSelectParts.PatchName,
                _ => new FileSelectPatchDocument { Cells = [new FileSelectPatchCellDocument { X = 0, Y = 0, Cell = blank }] },
                StringComparer.Ordinal),
            Digits = [.. Enumerable.Range(0, 10).Select(digit => Cell(FileSelectFieldTiles.Digit(digit)))],
            SlotLetters = SaveSlots.All.ToDictionary(SaveSlotKeys.Installed.Of, slot => Cell(FileSelectFieldTiles.SlotLetter(slot)), StringComparer.Ordinal),
            Sprites = sprites,
            // The screen's objects are drawn in the palette the cursor missile's first part names.
            ObjectPalette = sprites[MenuMissileFrames.Name(MenuMissileAnimationDefinitions.Roll[0])].FirstOrDefault()?.Palette ?? 0,
        };

        // Every anchor stays at its default zero offset, and this one field value is used for
        // every main and data slot below.
        FileSelectSlotFieldDocument field = new()
        {
            EnergyAnchor = default,
            HealthAnchor = default,
            NoDataAnchor = default,
            TimeValueAnchor = default,
        };
        // Cursor anchors pair one fixed column with a row-dependent Y, so only the vertical place
        // changes between items. Helmet anchors likewise vary only in Y, by slot. Border and
        // dynamic anchors stay at the origin.
        FileSelectLayoutDocument layout = new()
        {
            Version = FileSelectPresentationFormat.Version,
            MainSlots = SaveSlots.All.ToDictionary(SaveSlotKeys.Installed.Of, _ => field, StringComparer.Ordinal),
            DataSlots = SaveSlots.All.ToDictionary(SaveSlotKeys.Installed.Of, _ => field, StringComparer.Ordinal),
            BorderAnchors = FileSelectPresentationFormat.Borders.ToDictionary(
                FileSelectPresentationFormat.BorderName, _ => default(Offset16<ScreenPixels>), StringComparer.Ordinal),
            MainCursorAnchors = FileSelectItemRows.MainWithData.ToDictionary(FileSelectItemKeys.Installed.Of,
                row => new Offset16<ScreenPixels>(FileSelectCursorPositions.MainCursorX, FileSelectCursorPositions.MainSelectionY(row)), StringComparer.Ordinal),
            DataCursorAnchors = FileSelectItemRows.Data.ToDictionary(FileSelectItemKeys.Installed.Of,
                row => new Offset16<ScreenPixels>(FileSelectCursorPositions.DataCursorX, FileSelectCursorPositions.DataSelectionY(row)), StringComparer.Ordinal),
            ConfirmationCursorAnchors = new(StringComparer.Ordinal)
            {
                [YesNoChoiceKeys.Installed.Of(YesNoChoice.Yes)] = FileSelectCursorPositions.ConfirmationYesAnchor,
                [YesNoChoiceKeys.Installed.Of(YesNoChoice.No)] = FileSelectCursorPositions.ConfirmationNoAnchor,
            },
            HelmetAnchors = SaveSlots.All.ToDictionary(SaveSlotKeys.Installed.Of,
                slot => new Offset16<ScreenPixels>(FileSelectCursorPositions.HelmetX, FileSelectCursorPositions.HelmetY(slot)), StringComparer.Ordinal),
            DynamicAnchors = FileSelectPresentationFormat.Anchors.ToDictionary(
                FileSelectPresentationFormat.AnchorName, _ => default(Position16<PlanePixels>), StringComparer.Ordinal),
            CursorFrameDuration = MenuAnimationTimings.MissileFrameDuration(bus),
            HelmetFrameDuration = MenuAnimationTimings.HelmetFrameDuration(bus),
        };

        using MemoryStream layoutJson = new(), artworkJson = new();
        // Each document goes to its own stream. ToArray copies the whole stream whatever its
        // position, and the streams are disposed only after the copies, when the method returns.
        FileSelectSourcePresentation.Write(layoutJson, layout);
        FileSelectSourcePresentation.WriteArtwork(artworkJson, artwork);
        return new FileSelectExtraction(layoutJson.ToArray(), artworkJson.ToArray());
    }

    private static MapPresentationCell Cell(BackgroundTile tile) => MapPresentationCell.Of(tile, FileSelectPresentationFormat.CharacterColumns);
}

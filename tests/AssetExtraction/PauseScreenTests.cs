/*
 * Checks the pause-screen pieces built from a synthetic cartridge and the presentations that place
 * them on a 1024-cell page. The backdrop lays its frame, button row and the current area's label.
 * Equipment labels are shown, dimmed or blanked according to inventory, and the button labels
 * never share a cell. The reserve-tank cells come from a placement table. Most tests write a few
 * words into a TestCartridge, run an extractor and read its output back through the matching
 * loader.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Tests.AssetExtraction;

public class PauseScreenTests
{
    [Fact]
    public void ExtractedPauseBackdropLaysTheFrameTheButtonsAndTheAreasLabel()
    {
        // Banks $80 to $B6: the label pointers and labels in $82, the frame and buttons in $B6.
        var cartridge = new TestCartridge(0x37)
            .Words(0xB6, 0xE000, 0x2C05)   // frame cell 0: character 5, palette 3, priority
            .Words(0xB6, 0xE400, 0x0507);  // button cell 0: character 0x107 (interface atlas), palette 1
        // The pointer table at $82:965F holds one word per area, each pointing at an 0x18-byte
        // label, so area 2 (Norfair) points at 0x9830.
        for (int area = 0; area < 7; area++)
            cartridge.Words(0x82, 0x965F + area * 2, (ushort)(0x9800 + area * 0x18));
        cartridge.Words(0x82, 0x9800 + 2 * 0x18, 0x0809); // Norfair's label, first word: character 9, palette 2

        var backdrops = PauseBackdropPresentation.Load(new MemoryStream(PauseBackdropExtractor.Extract(cartridge.Bus())));
        // The assertions find the frame from cell 0 and the button tilemap from cell 512.
        var page = new BackgroundTile[1024];
        backdrops.LoadTo(page, AreaId.Norfair);

        // 0x2C05 has character 5 in its low ten bits, palette (0x2C05 >> 10) & 7 = 3, and bit 13
        // set for priority.
        Assert.Equal(new BackgroundTile(5, 3, false, false, true), page[0]);
        Assert.Equal(new BackgroundTile(0x107, 1, false, false, false), page[512]);
        Assert.Equal(new BackgroundTile(9, 2, false, false, false), page[PauseBackdropPresentation.AreaLabelCell]);
        Assert.Equal(new BackgroundTile(0x107, 1, false, false, false), backdrops.CreateButtonTilemap()[0]);
    }

    [Fact]
    public void EquipmentLabelsShowEquippedCollectedAndMissingUpgradesApart()
    {
        var ids = Enum.GetValues<PauseEquipmentLabelId>();
        var json = new MemoryStream();
        PauseEquipmentLabelPresentation.Write(json, new PauseEquipmentLabelDocument
        {
            Version = PauseEquipmentLabelPresentation.Version,
            DisabledPalette = 5,
            Blank = [.. Enumerable.Repeat(Cell(31), 9)],
            // Each label on its own row, its words showing its own number.
            Labels = ids.ToDictionary(PauseEquipmentLabelKeys.Name, id => new PauseEquipmentLabel
            {
                Column = 0,
                Row = (int)id,
                Cells = [.. Enumerable.Repeat(Cell((int)id), 5)],
            }),
        });
        // Rewinds the stream so Load reads the document just written rather than starting at its
        // end.
        json.Position = 0;
        var labels = PauseEquipmentLabelPresentation.Load(json);
        var screen = new BackgroundTile[1024];

        // Varia and Morph Ball are both collected, but only Morph Ball is equipped, and Gravity is
        // in neither set.
        labels.ApplyInventory(screen, default, default,
            SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.MorphBall, SamusEquipmentFlags.MorphBall, hyperBeam: false);

        Tile(PauseEquipmentLabelId.MorphBall, out var equipped);
        Tile(PauseEquipmentLabelId.Varia, out var unequipped);
        Tile(PauseEquipmentLabelId.Gravity, out var missing);
        // An equipped label keeps its own cells in palette 0. A collected but unequipped one takes
        // DisabledPalette 5. A missing one shows the blank cell, column 31.
        Assert.Equal(new BackgroundTile((int)PauseEquipmentLabelId.MorphBall, 0, false, false, false), equipped);
        Assert.Equal(new BackgroundTile((int)PauseEquipmentLabelId.Varia, 5, false, false, false), unequipped);
        Assert.Equal(new BackgroundTile(31, 0, false, false, false), missing);

        // Reads the first page cell the label covers, which is enough because every cell of a
        // label carries the same word.
        void Tile(PauseEquipmentLabelId id, out BackgroundTile tile) => tile = screen[labels.PageCells(id).First()];
    }

    [Fact]
    public void EachButtonWordCoversItsOwnCellsOfBothButtonRows()
    {
        var words = PauseSheetFrameOrder.ButtonLabels.Select(label => PausePictureSheet.LabelCells(label).ToArray()).ToList();

        // 812 = 25 × 32 + 12 and 844 = 26 × 32 + 12, so Exit covers columns 12 to 15 of two rows
        // 32 cells apart.
        Assert.Equal([812, 813, 814, 815, 844, 845, 846, 847], PausePictureSheet.LabelCells(PauseButtonLabel.Exit));
        // Equal totals mean no cell is claimed by two button labels.
        Assert.Equal(words.Sum(cells => cells.Length), words.SelectMany(cells => cells).Distinct().Count());
        // 800 to 863 is exactly rows 25 and 26 of a 32-cell-wide page.
        Assert.All(words.SelectMany(cells => cells), cell => Assert.InRange(cell, 800, 863));
    }

    [Fact]
    public void ExtractedReservePanelLaysManualOrAutoOverTheModeLabelsEnd()
    {
        // The placement table gives the mode label row 10, column 4 and the tank label row 12, column 4 (byte offsets).
        var cartridge = new TestCartridge(0x37)
            .Words(0x82, 0xC068, (10 * 32 + 4) * 2, (12 * 32 + 4) * 2)
            .Words(0x82, 0xC088, 0x9000, 0x9010);

        var reserve = PauseReserveUiFile.Read(new MemoryStream(PauseReserveUiExtractor.Extract(cartridge.Bus())));

        // Byte offset (10 × 32 + 4) × 2 halves to cell 324, and the mode label spans seven cells
        // from there.
        Assert.Equal(Enumerable.Range(10 * 32 + 4, 7), reserve.LabelCells(PauseReserveLabel.Mode));
        // Manual starts three cells in, at 327, so its four cells overwrite the last four of the
        // mode label.
        Assert.Equal(Enumerable.Range(10 * 32 + 7, 4), reserve.LabelCells(PauseReserveLabel.Manual));
        Assert.Equal(reserve.LabelCells(PauseReserveLabel.Manual), reserve.LabelCells(PauseReserveLabel.Auto));
        // 13 × 32 + 6 = 422 is one row below and two columns right of the tank label at row 12,
        // column 4.
        Assert.Equal(13 * 32 + 6, reserve.DigitCell(0));
    }

    /// <summary>
    /// Builds a map-atlas cell in row 0, so the assertions above expect a tile whose character
    /// equals the given column.
    /// </summary>
    private static PauseBackdropCell Cell(int column) => new()
    {
        Atlas = PauseAtlas.Map,
        TileColumn = column,
        TileRow = 0,
        Palette = 0,
        FlipX = false,
        FlipY = false,
        Priority = false,
    };
}

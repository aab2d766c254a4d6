/*
 * Builds the equipment page's reserve panel document from cartridge data and returns it as JSON
 * bytes. Label reads table entry 0 (mode) and entry 1 (reserve tank), turning each stored tilemap
 * byte offset into a grid anchor and each word pointer into label cells. Extract derives the other
 * positions from those two anchors: the Manual/Auto words sit at the right end of the mode label,
 * the digits sit at a fixed offset from the tank label, and the arrow cells sit just left of the
 * mode label. It then reads the arrow colours and hands the finished document to
 * PauseReserveUiFile.Write, whose Read later checks it against the same 32-column page.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>
/// Reads the equipment page's reserve panel (pause-reserve-ui.json). The reserve label tables hold
/// the mode label's and the tank label's places (tilemap byte offsets) and bank $82 word pointers;
/// the Manual and Auto words end the mode label. The arrow's solid colours are the pause palette's
/// bevel colours and its pulse the two colour runs, one colour a frame.
/// </summary>
public static partial class PauseReserveUiExtractor
{
    /// <summary>
    /// Cells per tilemap row; Label turns a cell index into row and column with it, and
    /// PauseReserveUiFile.Read checks anchors against its own 32, so the two values must agree.
    /// </summary>
    private const int Columns = 32;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        // Entries 0 and 1 index the two parallel label tables; the name string is only passed
        // through to PauseBackdropExtractor.Cells.
        PauseReserveLabelVisual mode = Label(bus, 0, "Mode");
        PauseReserveLabelVisual tank = Label(bus, 1, "ReserveTank");
        // Manual and Auto share one anchor, right-aligned inside the mode label: for example, an
        // anchor at column 10 with 12 label words and 6 mode words starts at column 16 and fills
        // columns 16 to 21, the label's last six cells.
        PauseGridPoint modeWords = new()
        {
            Column = mode.Anchor.Column + PauseReserveUiDefinitions.LabelWords - PauseReserveUiDefinitions.ModeWords,
            Row = mode.Anchor.Row,
        };

        // The digit anchor keeps its place relative to the tank label, so moving the tank label in
        // the table moves the digits with it.
        PauseGridPoint digits = new()
        {
            Column = tank.Anchor.Column + PauseReserveUiDefinitions.DigitColumnsFromTank,
            Row = tank.Anchor.Row + PauseReserveUiDefinitions.DigitRowsFromTank,
        };
        // Byte address of the arrow's palette row: each row holds 16 colours of 2 bytes, so
        // palette 2 would start 64 bytes past PauseColors.
        int pauseColours = MapSourceDefinitions.Artwork.PauseColors + PauseReserveUiDefinitions.ArrowPalette * 16 * 2;
        // Both pulse colour runs are read to this length, so the frame count follows
        // PauseReserveArrowPulseFrame.All.
        int frames = PauseReserveArrowPulseFrame.All.Count;

        using MemoryStream json = new();
        // Keys come from PauseReserveLabelKeys.Installed.Of, the same lookup Read uses, and Read
        // rejects the file unless every installed label is present.
        PauseReserveUiFile.Write(json, new PauseReserveUiDocument
        {
            Version = PauseReserveUiFile.Version,
            Labels = new(StringComparer.Ordinal)
            {
                [PauseReserveLabelKeys.Installed.Of(PauseReserveLabel.Mode)] = mode,
                [PauseReserveLabelKeys.Installed.Of(PauseReserveLabel.ReserveTank)] = tank,
                [PauseReserveLabelKeys.Installed.Of(PauseReserveLabel.Manual)] = new()
                {
                    Anchor = modeWords,
                    Cells = PauseBackdropExtractor.Cells(bus, PauseMenuSourceDefinitions.ReserveManualText,
                        PauseReserveUiDefinitions.ModeWords, "Manual"),
                },
                [PauseReserveLabelKeys.Installed.Of(PauseReserveLabel.Auto)] = new()
                {
                    Anchor = modeWords,
                    Cells = PauseBackdropExtractor.Cells(bus, PauseMenuSourceDefinitions.ReserveAutoText,
                        PauseReserveUiDefinitions.ModeWords, "Auto"),
                },
            },
            Digits = new PauseReserveDigitVisual
            {
                Anchor = digits,
                Cells = [.. Enumerable.Range(0, 10).Select(digit => PauseTileWords.FromWord(
                    BackgroundTileWords.ToWord(PauseReserveUiTiles.DigitTile(digit)), $"Digit.{digit}"))],
            },
            Arrow = new PauseReserveArrowVisual
            {
                Cells = [.. Enumerable.Range(0, PauseReserveUiDefinitions.ArrowCellsBeforeMode).Select(cell => new PauseGridPoint
                {
                    Column = Math.Max(0, mode.Anchor.Column - PauseReserveUiDefinitions.ArrowCellsBeforeMode) + cell,
                    Row = mode.Anchor.Row,
                })],
                EnabledPalette = PauseReserveUiDefinitions.ArrowPalette,
                DisabledPalette = PauseFrameDefinitions.DimPalette,
                SolidShade = CartridgePaletteImporter.ReadRgb5(bus, pauseColours + PauseReserveUiDefinitions.ArrowShadeColour * 2, 1)[0],
                SolidLight = CartridgePaletteImporter.ReadRgb5(bus, pauseColours + PauseReserveUiDefinitions.ArrowLightColour * 2, 1)[0],
                Frames = [.. CartridgePaletteImporter.ReadRgb5(bus, PauseMenuSourceDefinitions.ReserveArrowFirstColours, frames)
                    .Zip(CartridgePaletteImporter.ReadRgb5(bus, PauseMenuSourceDefinitions.ReserveArrowSecondColours, frames),
                        (shade, light) => new PauseReserveArrowFrame { Shade = shade, Light = light })],
            },
        });
        // ToArray copies every byte the stream holds, whatever its current position after Write.
        return json.ToArray();
    }

    /// <summary>Entry <paramref name="entry"/> of the reserve label tables.</summary>
    private static PauseReserveLabelVisual Label(ISnesAddressSpace bus, int entry, string name)
    {
        // The placement table holds tilemap byte offsets and each cell is a 2-byte word, so
        // halving gives a cell index: offset 328 gives cell 164, which is row 5, column 4.
        int cell = RomDataReader.ReadWordFixedBank(bus, PauseMenuSourceDefinitions.ReserveLabelPlacements + entry * 2) / 2;
        // The label table holds one 16-bit word per entry, so entry n is read at byte n * 2; this
        // word is OR'd with PauseAreaLabelBank below to form the address the label cells are read
        // from.
        int pointer = RomDataReader.ReadWordFixedBank(bus, PauseMenuSourceDefinitions.ReserveLabelSources + entry * 2);
        return new()
        {
            Anchor = new PauseGridPoint { Column = cell % Columns, Row = cell / Columns },
            Cells = PauseBackdropExtractor.Cells(bus, PauseMenuSourceDefinitions.PauseAreaLabelBank | pointer,
                PauseReserveUiDefinitions.LabelWords, name),
        };
    }
}

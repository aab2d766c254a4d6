using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>
/// The pause screen's pictures, composed as one sheet: the map's cells,
/// each area's backdrop, the button rows and each of their words, and
/// the equipment page.
/// </summary>
internal static partial class PausePictureSheet

{
    /// <summary>The page's width in cells.</summary>
    private const int Columns = 32;

    /// <summary>
    /// The offset added to the origin of every frame that is not one of the
    /// map's cells.
    /// </summary>
    private static Offset16<ImagePixels> PageLead => new(0, 1);

    /// <summary>
    /// This order must match FrameNames exactly, because Compose compares the two name sequences
    /// and throws on any difference.
    /// </summary>
    internal static IEnumerable<ScreenPictureSubject> Subjects(ImportAreaMapPresentation maps)
    {
        Ensure.NotNull(maps);
        foreach (ScreenPictureSubject cell in MapPictureSheets.CellSubjects(maps)) yield return cell;
        foreach (NamedScreenPicture<ImportAreaMapPresentation> frame in FramePictures()) yield return frame.Picture(maps);
        foreach (ScreenPictureSubject subject in PauseEquipmentPageLayout.Subjects(maps)) yield return subject;
    }

    /// <summary>
    /// Every named frame — each area's backdrop with the button rows' cells,
    /// then the button rows with their words left out, then each word in
    /// either shade.
    /// </summary>
    private static IEnumerable<NamedScreenPicture<ImportAreaMapPresentation>> FramePictures()
    {
        foreach (AreaId area in AreaIds.All)
        {
            string name = PauseFramePictures.BackdropFrame(area);
            // Each foreach pass has its own area and name, so each deferred picture loads its own
            // area's backdrop.
            yield return new NamedScreenPicture<ImportAreaMapPresentation>(name, maps =>
                {
                    // 1024 cells make a page of 32 rows of Columns cells.
                    BackgroundTile[] cells = new BackgroundTile[1024];
                    maps.Pause.Backdrops.LoadTo(cells, area);
                    return ScreenPictureSubject.Page(name, cells, Columns, [.. ButtonRowCells()]);
                });
        }

        // Built once and shared by the ButtonRows frame; Map alone takes 805 to 809 and
        // 837 to 841 out of 800 to 863.
        int[] labelCells = PauseMenuButtonLabels.ButtonLabelSpans
            .SelectMany(span => Enumerable.Range(span.Word, span.Count)).ToArray();
        yield return new NamedScreenPicture<ImportAreaMapPresentation>("Pause.ButtonRows", maps =>
        {
            // Leave out the words' cells; each word is a frame of its own.
            return ScreenPictureSubject.Cells("Pause.ButtonRows", ButtonRows(maps), Columns,
                [.. ButtonRowCells().Except(labelCells)]);
        });
        foreach (PauseButtonLabel label in PauseSheetFrameOrder.ButtonLabels)
        {
            foreach (PauseButtonLabelShade shade in PauseSheetFrameOrder.ButtonLabelShades)
            {
                string name = PauseFramePictures.ButtonFrame(label, shade);
                yield return new NamedScreenPicture<ImportAreaMapPresentation>(name, maps =>
                {
                    // ButtonRows returns a new array on every call, so this recolouring never
                    // reaches another frame's cells.
                    BackgroundTile[] cells = ButtonRows(maps);
                    int[] words = LabelCells(label).ToArray();
                    foreach (int word in words)
                        cells[word] = cells[word] with { ColourVariant = PaletteOf(shade) };
                    return ScreenPictureSubject.Cells(name, cells, Columns, words);
                });
            }
        }
    }

    /// <summary>The two button rows' cells, 32 to a row, from row 25.</summary>
    internal static IEnumerable<int> ButtonRowCells() =>
        Enumerable.Range(PauseFrameDefinitions.ButtonRowsFirstRow * Columns,
            PauseFrameDefinitions.ButtonRowCount * Columns);

    /// <summary>The cells a label covers on both button rows.</summary>
    internal static IEnumerable<int> LabelCells(PauseButtonLabel label) =>
        Enumerable.Range(0, PauseFrameDefinitions.ButtonRowCount)
            .Select(row => PauseMenuButtonLabels.ButtonLabelSpan(label, row))
            .SelectMany(span => Enumerable.Range(span.Word, span.Count));

    /// <summary>
    /// The button tilemap's two rows, from its row 9, laid onto an empty
    /// page at row 25.
    /// </summary>
    internal static BackgroundTile[] ButtonRows(ImportAreaMapPresentation maps)
    {
        BackgroundTile[] source = maps.Pause.Backdrops.CreateButtonTilemap();
        BackgroundTile[] picture = new BackgroundTile[1024];
        // Source cells 288 to 351 land on page cells 800 to 863; a tilemap shorter than 352 cells
        // makes AsSpan throw.
        source.AsSpan(
            PauseFrameDefinitions.ButtonSourceFirstRow * Columns,
            Columns * PauseFrameDefinitions.ButtonRowCount)
            .CopyTo(picture.AsSpan(PauseFrameDefinitions.ButtonRowsFirstRow * Columns));
        return picture;
    }

    /// <summary>Which of the subject's two palettes a shade is drawn in.</summary>
    /// <exception cref="ArgumentOutOfRangeException">A shade outside the name.</exception>
    internal static int PaletteOf(PauseButtonLabelShade shade) => shade switch
    {
        PauseButtonLabelShade.Lit => PauseFrameDefinitions.LitPalette,
        PauseButtonLabelShade.Dim => PauseFrameDefinitions.DimPalette,
        _ => throw new ArgumentOutOfRangeException(nameof(shade), shade, "Undefined pause button shade."),
    };

    /// <summary>The map's and the pause screen's character bodies, the first
    /// 0x2000 bytes of each, the pause screen's placed from tile 256.</summary>
    internal static ScreenCharacters Characters(ImportAreaMapPresentation maps)
    {
        // 0x2000 bytes at 32 bytes per sixteen-colour 8x8 tile is 256 tiles, so the pause body
        // starts straight after the map's at tile 256.
        const int bytes = 8192;
        MapCharacterArtwork map = Ensure.NotNull(maps).Characters;
        return new ScreenCharacters(TileInkDepth.SixteenColours)
            .Place(0, map.Map.Characters[..bytes].ToArray())
            .Place(256, map.Pause.Characters[..bytes].ToArray());
    }
}

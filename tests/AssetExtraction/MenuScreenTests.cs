/*
 * Installs the game-over, options and file-select screens from built cartridge images and reads
 * each back. The tests check that game-over text flows from its origin and obeys a new-line word,
 * that the options preview leaves open cells, and that the file-select copy prompt places its
 * letters.
 */
using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Tests.AssetExtraction;

public class MenuScreenTests
{
    [Fact]
    public void GameOverTextIsWrittenFromItsOriginAndNextLineStartsTheRowBelow()
    {
        // Banks $80 to $82: the texts in $81, the spritemaps and the missile's holds in $82.
        var cartridge = new TestCartridge(3)
            .Words(0x81, 0x92DC, 0x2C41, 0x2C42, 0xFFFE, 0x2C43, 0xFFFF) // title: two letters, a new line, one letter
            .Words(0x81, 0x9304, 0xFFFF).Words(0x81, 0x9334, 0xFFFF).Words(0x81, 0x934C, 0xFFFF).Words(0x81, 0x93A0, 0xFFFF)
            .Words(0x82, 0xBAAA, 8, 8, 8, 8, 8, 8, 8, 8);

        // The extracted bytes go straight into the source presentation loader.
        var gameOver = GameOverSourcePresentation.Load(new MemoryStream(GameOverPresentationExtractor.Extract(cartridge.Bus())));

        // The title's origin is column 11 of row 5.
        Assert.Equal(new BackgroundTile(0x41, 3, false, false, true), gameOver.page[5 * 32 + 11]);
        // Word $2C42 is character $42, palette 3, priority set; the second letter lands one column
        // right of the origin.
        Assert.Equal(new BackgroundTile(0x42, 3, false, false, true), gameOver.page[5 * 32 + 12]);
        // After $FFFE the third letter starts row 6 back at column 11, not at column 13.
        Assert.Equal(new BackgroundTile(0x43, 3, false, false, true), gameOver.page[6 * 32 + 11]);
        // $FFFF ends the text, so the cell after the last letter keeps the blank tile.
        Assert.Equal(new BackgroundTile(GameOverPageDefinitions.BlankTile, 0, false, false, false), gameOver.page[6 * 32 + 12]);
    }

    [Fact]
    public void OptionsInstallPreviewsThePrimaryPageWithItsLanguageCellsLeftOpen()
    {
        // Each of the five pages is an empty page: two 1024-byte runs of zero, then the end byte.
        var cartridge = new TestCartridge(0x18).Words(0x82, 0xBAAA, 8, 8, 8, 8, 8, 8, 8, 8);
        // Header $E7 $FF is a byte fill of 1024 bytes, and the next byte, 0, is its value; two of
        // these followed by $FF make an empty page.
        foreach (int page in new[] { 0x978DF4, 0x978FCD, 0x9791C4, 0x97938D, 0x97953A })
            cartridge.At(0x97, page & 0xFFFF, 0xE7, 0xFF, 0x00, 0xE7, 0xFF, 0x00, 0xFF);

        var options = GameOptionsSourcePresentation.Load(new MemoryStream(GameOptionsPresentationExtractor.Extract(cartridge.Bus())));

        // A null tile in the primary page marks a language cell left open.
        Assert.Contains(null, options.Subjects().Single(subject => subject.Name == "Options.Page.Primary").Tiles);
    }

    [Fact]
    public void FileSelectInstallPlacesTheCopyPromptLettersAndListsEveryPageBorder()
    {
        // Banks $80 to $8F, with word 4 at $81:9DF4 and the same eight words at $82:BAAA as the
        // other menu installs.
        var cartridge = new TestCartridge(0x10).Words(0x82, 0xBAAA, 8, 8, 8, 8, 8, 8, 8, 8).Words(0x81, 0x9DF4, 4);
        var installed = FileSelectPresentationExtractor.Extract(cartridge.Bus());
        var presentation = FileSelectSourcePresentation.Load(new MemoryStream(installed.Layout), new MemoryStream(installed.Artwork)).Presentation;
        // The copy-confirm page for the A-to-B route, with every save slot shown as null.
        var page = new ShownFileSelectPage(SelectedFileSelectPage.CopyConfirm(FileCopyRoute.AToB),
            SaveSlots.All.ToImmutableDictionary(slot => slot, _ => (ShownFileSelectSave)null!));

        // Only letter frames are counted, and the prompt shows exactly two.
        Assert.Equal(2, page.Pictures(presentation).Count(picture => picture.Frame.StartsWith("FileSelect.Letter.")));
        // The copy border's sprite name must be among the sheet frames the format lists.
        Assert.Contains(FileSelectParts.BorderSpriteName(FileSelectBorder.Copy), FileSelectPresentationFormat.SheetFrames);
    }
}

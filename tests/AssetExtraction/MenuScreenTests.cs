using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;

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

        var gameOver = GameOverSourcePresentation.Load(new MemoryStream(GameOverPresentationExtractor.Extract(cartridge.Bus())));

        // The title's origin is column 11 of row 5.
        Assert.Equal(new BackgroundTile(0x41, 3, false, false, true), gameOver.page[5 * 32 + 11]);
        Assert.Equal(new BackgroundTile(0x42, 3, false, false, true), gameOver.page[5 * 32 + 12]);
        Assert.Equal(new BackgroundTile(0x43, 3, false, false, true), gameOver.page[6 * 32 + 11]);
        Assert.Equal(new BackgroundTile(GameOverPageDefinitions.BlankTile, 0, false, false, false), gameOver.page[6 * 32 + 12]);
    }
}

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Tests.AssetExtraction;

public class MapScreenTests
{
    [Fact]
    public void ExtractedMapScreenPagesLoadBackAsTheCartridgeTilemapWords()
    {
        // Banks $80 to $B6: the pages are read from $81, $82, $8E and $B6.
        var cartridge = new TestCartridge(0x37)
            .Words(0x81, 0xB71A, 0x2C05)  // world foreground cell 0: character 5, palette 3, priority
            .Words(0x81, 0xBF1A, 0x4806); // Crateria's world background cell 0: character 6, palette 2, X flip
        var files = MapScreenExtractor.Extract(cartridge.Bus());

        var screens = MapScreenPresentation.Load(new MemoryStream(files["map-screens.json"]));

        Assert.Equal(new BackgroundTile(5, 3, false, false, true), screens.Page(MapScreenDefinitions.WorldForeground)[0]);
        Assert.Equal(new BackgroundTile(6, 2, true, false, false), screens.Page(MapScreenDefinitions.WorldBackground(AreaId.Crateria))[0]);
        // A room page's words 960 on are filled with $2801: character 1, palette 2, priority.
        Assert.Equal(new BackgroundTile(1, 2, false, false, true), screens.Page(MapScreenDefinitions.RoomFrame(AreaId.Tourian))[1000]);
    }

    [Fact]
    public void AnXFlippedSlopeCellIsReadAsItsDrawnSlopeTurnedAround()
    {
        // Characters 41 and 43 draw the steep and the shallow falling slope; flipped across, in the
        // unexplored row, each rises at its own steepness.
        Assert.Equal(MapCellSlope.RisingMirrored, MapCellCharacters.Decode(new MapTileWord(0x4829)).Slope);
        Assert.Equal(MapCellSlope.RisingShallowMirrored, MapCellCharacters.Decode(new MapTileWord(0x482B)).Slope);
    }

    [Fact]
    public void AMapScreenDocumentMissingAPageIsRefused()
    {
        var json = new MemoryStream();
        MapScreenPresentation.Write(json, new MapScreenDocument
        {
            Version = MapScreenPresentation.Version,
            Pages = new(),
        });
        json.Position = 0;

        Assert.Throws<InvalidDataException>(() => MapScreenPresentation.Load(json));
    }
}

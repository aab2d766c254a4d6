using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.AssetExtraction;

public class MapMarkerTests
{
    [Fact]
    public void ExtractedSaveMarkersLoadBackAtTheirPlaceInTheAreasList()
    {
        // Banks $80 to $82. Every area's pointer leads to one list of (X, Y) words, entry n at (8n, 4n).
        var cartridge = new TestCartridge(3);
        for (int area = 0; area < 8; area++)
            cartridge.Words(0x82, 0xC80B + area * 2, 0x9000);
        for (int entry = 0; entry < 32; entry++)
            cartridge.Words(0x82, 0x9000 + entry * 4, (ushort)(entry * 8), (ushort)(entry * 4));

        var markers = MapSaveMarkerFile.Read(new MemoryStream(MapSaveMarkerExtractor.Extract(cartridge.Bus())));

        int place = MapSaveMarkers.Stations(AreaId.Crateria).ToList().IndexOf(LoadStationDefinitions.CrateriaSave);
        Assert.Equal(new Position16<MapPixels>((ushort)(place * 8), (ushort)(place * 4)), markers.Get(LoadStationDefinitions.CrateriaSave));
    }

    [Fact]
    public void StockRulesRevealTheStationCellsAndDiscoverOnlyDrawnCells()
    {
        var cells = Enumerable.Range(0, 2048).Select(index => new AreaMapDocumentCell
        {
            Kind = index == 130 ? MapCellKind.Room : MapCellKind.Empty,
            Slope = default,
            Top = default,
            Bottom = default,
            Left = default,
            Right = default,
        }).ToArray();
        var json = new MemoryStream(System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(
            new MapPresentationDocument { Version = 2, Area = AreaIdKeys.Installed.Of(AreaId.Norfair), Cells = cells },
            SuperMetroid.AssetExtraction.ArtworkJson.Options));

        var raw = AreaMapPresentationFile.Read(json, new AreaMapDecodeRules(AreaId.Norfair));
        var stock = new AreaMapStockRules(raw, [130]);

        Assert.True(stock.IsRevealedByMapStation(new Position16<MapTiles>(2, 2)));
        Assert.False(stock.IsRevealedByMapStation(new Position16<MapTiles>(3, 2)));
        Assert.True(stock.IsDiscoverable(new Position16<MapTiles>(2, 2)));
        Assert.False(stock.IsDiscoverable(new Position16<MapTiles>(3, 2)));
        // A file for another area is refused under the area's decode rules.
        json.Position = 0;
        Assert.Throws<InvalidDataException>(() => AreaMapPresentationFile.Read(json, new AreaMapDecodeRules(AreaId.Maridia)));
    }
}

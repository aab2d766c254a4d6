/*
 * Holds one area's imported map: the raw tilemap and station-reveal mask bytes with their source
 * values, plus cells decoded once at construction. Cell lookups index that decoded array in
 * row-major order, and station-reveal checks test one bit of the mask bytes. Discoverability and
 * reveal-above queries go through Cell and then defer to AreaMapExplorationRules.
 */
using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.Core;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

public sealed partial class ImportedAreaMap : IAreaMapView, IStateGraphNode
{
    internal ImportedAreaMap(
        AreaId area,
        int tilemapSource,
        int stationRevealMaskSource,
        byte[] rawTilemapBytes,
        byte[] stationRevealMaskBytes,
        MapTileWord[] tilemap)
    {
        Area = area;
        TilemapSource = tilemapSource;
        StationRevealMaskSource = stationRevealMaskSource;
        RawTilemapBytes = rawTilemapBytes;
        StationRevealMaskBytes = stationRevealMaskBytes;
        // Decoding here, once, lets every later Cell call return stored values without decoding
        // tilemap words again.
        cells = tilemap.Select(MapCellCharacters.Decode).ToArray();
    }

    private readonly MapCell[] cells;

    public AreaId Area { get; }

    public int TilemapSource { get; }

    public int StationRevealMaskSource { get; }

    public byte[] RawTilemapBytes { get; }

    public byte[] StationRevealMaskBytes { get; }

    /// <summary>Return immutable shared field storage, avoiding transient 128x128 cell arrays during renderer promotion.</summary>
    public MapCell Cell(Position16<MapTiles> cell)
    {
        AreaMapPages.GetTilemapWordIndex(cell);
        // The row-major index must match the order of the tilemap words decoded in the
        // constructor.
        return cells[AreaMapSize.Extent.RowMajorIndex(cell)];
    }

    public bool IsRevealedByMapStation(Position16<MapTiles> cell)
    {
        int byteIndex = AreaMapPages.GetBitByteIndex(cell);
        // The byte chosen for the cell is masked with the bit for its column; any nonzero result
        // means a map station reveals it.
        return (StationRevealMaskBytes[byteIndex] & AreaMapPages.GetBitMask(cell.X)) != 0;
    }

    public bool IsDiscoverable(Position16<MapTiles> cell) => AreaMapExplorationRules.IsDiscoverable(Cell(cell));
    public bool RevealsCellAbove(Position16<MapTiles> cell) => AreaMapExplorationRules.RevealsCellAbove(Cell(cell));
}

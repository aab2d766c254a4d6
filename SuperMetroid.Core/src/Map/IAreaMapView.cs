using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Map;

/// <summary>One area's map: the look of each cell and the rules that reveal it.</summary>
public interface IAreaMapView
{
    AreaId Area { get; }

    MapCell Cell(Position16<MapTiles> cell);

    bool IsDiscoverable(Position16<MapTiles> cell);

    bool IsRevealedByMapStation(Position16<MapTiles> cell);

    bool RevealsCellAbove(Position16<MapTiles> cell);
}

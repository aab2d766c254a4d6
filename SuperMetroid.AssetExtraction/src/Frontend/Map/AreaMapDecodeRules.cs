using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// The rules an installed area map is first decoded under: they name the area the file must be for
/// and answer every exploration question with no, so the decoded view holds only the cells' looks.
/// The stock rules (AreaMapStockRules) then derive the answers from those looks.
/// </summary>
public sealed partial class AreaMapDecodeRules : IAreaMapView
{
    public AreaMapDecodeRules(AreaId area) => Area = area;

    public AreaId Area { get; }

    /// <summary>The decode rules hold no artwork; the cells come from the file they decode.</summary>
    public MapCell Cell(Position16<MapTiles> cell) =>
        throw new InvalidOperationException("The decode rules hold no map cells.");

    public bool IsDiscoverable(Position16<MapTiles> cell) => false;

    public bool IsRevealedByMapStation(Position16<MapTiles> cell) => false;

    public bool RevealsCellAbove(Position16<MapTiles> cell) => false;
}

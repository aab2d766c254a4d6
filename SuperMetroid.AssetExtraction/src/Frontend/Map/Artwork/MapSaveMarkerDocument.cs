using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork;

/// <summary>Save marker layout: format version and each marked save station's place on its area's map, by id.</summary>
public sealed partial class MapSaveMarkerDocument : IStateGraphNode
{
    public required int Version { get; init; }
    public required Dictionary<string, Position16<MapPixels>> Markers { get; init; }
}

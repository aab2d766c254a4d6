using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork;

/// <summary>Map station layout: format version and each station marker's place on its area's map, by id.</summary>
public sealed partial record MapStationLayoutDocument : IStateGraphNode
{
    public required int Version { get; init; }
    public required Dictionary<string, Position16<MapPixels>> Markers { get; init; }
}

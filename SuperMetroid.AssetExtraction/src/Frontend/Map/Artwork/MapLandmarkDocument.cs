using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork;

/// <summary>Map landmark layout: format version and each landmark's place on its area's map, by id.</summary>
public sealed partial record MapLandmarkDocument : IStateGraphNode
{
    public required int Version { get; init; }
    public required Dictionary<string, Position16<MapPixels>> Markers { get; init; }
}

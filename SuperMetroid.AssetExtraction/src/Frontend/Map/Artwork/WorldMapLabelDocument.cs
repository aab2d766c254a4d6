using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork;

/// <summary>World-map label layout: format version and each Zebes area's label origin, by area key.</summary>
public sealed partial record WorldMapLabelDocument : IStateGraphNode
{
    public required int Version { get; init; }
    public required Dictionary<string, Offset16<ScreenPixels>> Areas { get; init; }
}

using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>The Id, Area, and Cell of a map station.</summary>
public readonly partial record struct MapStationDiscoveryRule(string Id, AreaId Area, Position16<MapTiles> Cell);

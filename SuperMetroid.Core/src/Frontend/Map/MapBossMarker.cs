using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// One boss's marker on the map: its id and the boss it stands for.
/// </summary>
public readonly partial record struct MapBossMarker(string Id, AreaBoss Boss);

using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Map;

/// <summary>
/// One area's explored map tiles as written to an exported JSON document.
/// </summary>
/// <param name="Area">The area the tiles belong to.</param>
/// <param name="Tiles">The explored-tile coordinates.</param>
public sealed partial record ExploredAreaJsonDocument(AreaId Area, MapCoordinateJsonDocument[] Tiles)
    : IStateGraphNode;

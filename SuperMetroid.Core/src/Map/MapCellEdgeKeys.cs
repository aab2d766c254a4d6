/*
 * Pairs each of the four MapCellEdge values with a string key in one table, which
 * MapCellEdges.Segment appends to cell names and the edge JSON converter also uses.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Map;

[JsonConverter(typeof(MapCellEdgeJsonConverter))]
[StateGraphCatalog]
internal static partial class MapCellEdgeKeys
{
    /// <summary>
    /// Segment skips open edges, so the Open key never appears in a name.
    /// </summary>
    internal static InstalledKeys<MapCellEdge> Installed { get; } = new(new Dictionary<MapCellEdge, string>
    {
        [MapCellEdge.Open] = "Open",
        [MapCellEdge.Wall] = "Wall",
        [MapCellEdge.ElevatorShaft] = "ElevatorShaft",
        [MapCellEdge.Shutter] = "Shutter",
    });
}

internal sealed partial class MapCellEdgeJsonConverter() : InstalledKeyJsonConverter<MapCellEdge>(
    MapCellEdgeKeys.Installed);

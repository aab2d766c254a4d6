using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Map;

public enum MapCellKind
{
    /// <summary>No cell here.</summary>
    Empty,

    Room,

    Item,

    /// <summary>Somewhere to save.</summary>
    SaveStation,

    Elevator,

    ElevatorShaft,

    ElevatorExit,

    Passage,
    BossDoor,
    Door,
    HyperDoor,
    Map,
    Refill,
    Unclassified,
}

/// <summary>
/// What a single on-screen map cell looks like: the kind of thing it represents, and
/// which sides it connects out of.
/// </summary>
public readonly partial record struct MapCell(
    MapCellKind Kind,
    MapCellEdges Edges,
    MapCellSlope Slope = MapCellSlope.None)
{
    /// <summary>
    /// All four edges are open and the slope is None, so its Name is only "Empty".
    /// </summary>
    public static MapCell Empty => new(MapCellKind.Empty, MapCellEdges.Open);

    /// <summary>
    /// Built as kind key, then "." and slope key unless the slope is None, then the edge segments.
    /// A Room with slope RightwardFloorLow and a top wall gives "Room.RightwardFloorLow.TopWall";
    /// an all-open Room with no slope gives just "Room".
    /// </summary>
    public string Name
        => MapCellKindKeys.Installed.Of(Kind)
           + (Slope == MapCellSlope.None ? "" : "." + MapCellSlopeKeys.Installed.Of(Slope))
           + Edges.Name;
}

/// <summary>What kind of thing a cell on the map stands for. See <see cref="MapCellKind"/>.</summary>
[JsonConverter(typeof(MapCellKindJsonConverter))]
[StateGraphCatalog]
internal static partial class MapCellKindKeys
{
    /// <summary>
    /// Name looks up every kind here, so each member needs an entry, and changing a key changes
    /// both saved JSON and cell names.
    /// </summary>
    internal static InstalledKeys<MapCellKind> Installed { get; } = new(new Dictionary<MapCellKind, string>
    {
        [MapCellKind.Empty] = "Empty",
        [MapCellKind.Room] = "Room",
        [MapCellKind.Item] = "Item",
        [MapCellKind.SaveStation] = "SaveStation",
        [MapCellKind.Elevator] = "Elevator",
        [MapCellKind.ElevatorShaft] = "ElevatorShaft",
        [MapCellKind.ElevatorExit] = "ElevatorExit",
        [MapCellKind.Passage] = "Passage",
        [MapCellKind.BossDoor] = "BossDoor",
        [MapCellKind.Door] = "Door",
        [MapCellKind.HyperDoor] = "HyperDoor",
        [MapCellKind.Map] = "Map",
        [MapCellKind.Refill] = "Refill",
        [MapCellKind.Unclassified] = "Unclassified",
    });
}

internal sealed partial class MapCellKindJsonConverter() : InstalledKeyJsonConverter<MapCellKind>(
    MapCellKindKeys.Installed);

using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Map;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// One cell in an exported area-map interchange document.
/// </summary>
public sealed partial record AreaMapDocumentCell
{
    /// <summary>Kind of this cell.</summary>
    [JsonConverter(typeof(MapCellKindJsonConverter))]
    public required MapCellKind Kind { get; init; }

    /// <summary>Slope shape of this cell.</summary>
    [JsonConverter(typeof(MapCellSlopeJsonConverter))]
    public required MapCellSlope Slope { get; init; }

    /// <summary>Top edge of this cell.</summary>
    [JsonConverter(typeof(MapCellEdgeJsonConverter))]
    public required MapCellEdge Top { get; init; }

    /// <summary>Bottom edge of this cell.</summary>
    [JsonConverter(typeof(MapCellEdgeJsonConverter))]
    public required MapCellEdge Bottom { get; init; }

    /// <summary>Left edge of this cell.</summary>
    [JsonConverter(typeof(MapCellEdgeJsonConverter))]
    public required MapCellEdge Left { get; init; }

    /// <summary>Right edge of this cell.</summary>
    [JsonConverter(typeof(MapCellEdgeJsonConverter))]
    public required MapCellEdge Right { get; init; }
}

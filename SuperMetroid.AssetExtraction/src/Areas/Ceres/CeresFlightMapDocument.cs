using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

/// <summary>Extracted flight-map state retained for strict authored-palette regeneration.</summary>
public sealed partial record CeresFlightMapDocument : IStateGraphNode
{
    /// <summary>Schema identifier written to the JSON document.</summary>
    public required int Version { get; init; }

    /// <summary>Sector canvas width in tiles.</summary>
    public required int Width { get; init; }

    /// <summary>Sector canvas height in tiles.</summary>
    public required int Height { get; init; }

    /// <summary>Tiles drawn for the front view.</summary>
    public required int[] FrontViewTiles { get; init; }

    /// <summary>Tiles drawn for the rear view.</summary>
    public required int[] RearViewTiles { get; init; }
}

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map.Artwork;

/// <summary>Validated positions for the map-station markers.</summary>
public sealed partial class MapStationPositions
{
    readonly Dictionary<string, Position16<MapPixels>> points;

    /// <summary>
    /// Holds the caller's dictionary itself, not a copy, so its key comparer and any later edits
    /// carry through.
    /// </summary>
    internal MapStationPositions(
        Dictionary<string, Position16<MapPixels>> points) =>
        this.points = points;

    /// <summary>Returns a required marker position; absence cannot be synthesized.</summary>
    public Position16<MapPixels> Get(string id) =>
        points.TryGetValue(id, out var point)
            ? point
            : throw new InvalidDataException($"Unknown map station marker '{id}'.");
}

/*
 * Stores a map-tile cell as a plain X/Y record for JSON and converts it both ways.
 */
using SuperMetroid.Core.Spatial;
using System.Text.Json.Serialization;


namespace SuperMetroid.Core.Map;

public sealed partial record MapCoordinateJsonDocument(int X, int Y)
{
    public static MapCoordinateJsonDocument FromCell(Position16<MapTiles> cell)
    {
        return new(cell.X, cell.Y);
    }

    /// <summary>
    /// Cell is rebuilt from X and Y, so it stays out of the JSON.
    /// </summary>
    [JsonIgnore]
    public Position16<MapTiles> Cell => new(X, Y);
}

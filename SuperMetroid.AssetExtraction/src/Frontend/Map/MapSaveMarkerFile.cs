/*
 * Reads the save marker document, turning JSON syntax errors into InvalidDataException. It accepts
 * the document only when it holds exactly the Zebes areas' marked stations, each within the map's
 * bounds. Write serializes a document with the same options.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>Reads and writes the save markers' places (map-save-markers.json).</summary>
public static partial class MapSaveMarkerFile
{
    public const int Version = 1;

    public static MapSaveMarkerPositions Read(Stream json)
    {
        MapSaveMarkerDocument document;
        try
        {
            document = JsonAssetDocument.Read<MapSaveMarkerDocument>(json, ArtworkJson.Options);
        }
        catch (JsonException error)
        {
            throw new InvalidDataException("Invalid save marker layout JSON.", error);
        }

        // Every marked station of the Zebes areas, each once: the count and the lookups below
        // together reject unknown names.
        string[] ids = [.. AreaIds.Zebes.SelectMany(MapSaveMarkers.Stations).Select(MapSaveMarkers.Id)];
        // Matching the count and then finding every id means the markers are exactly the expected
        // set: with one unknown name at the same count, some expected id is missing.
        if (document.Version != Version || document.Markers is null || document.Markers.Count != ids.Length)
        {
            throw new InvalidDataException($"Save markers require version {Version} and every marked station.");
        }
        foreach (string id in ids)
        {
            // X above 511 or Y above 255 fails, so X = 512 is refused while X = 511 passes.
            if (!document.Markers.TryGetValue(id, out var position) || position.X > 511 || position.Y > 255)
            {
                throw new InvalidDataException($"Save marker {id} requires X=0..511 and Y=0..255.");
            }
        }
        return new MapSaveMarkerPositions(document.Markers);
    }

    public static void Write(Stream json, MapSaveMarkerDocument document) =>
        json.Write(JsonSerializer.SerializeToUtf8Bytes(
            document, AssetExtractionJson.Info<MapSaveMarkerDocument>(ArtworkJson.Options)));
}

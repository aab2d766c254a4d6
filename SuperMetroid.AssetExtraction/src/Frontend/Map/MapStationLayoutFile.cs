/*
 * Loads and saves the JSON file that gives each known map station marker a pixel position. Read
 * turns malformed JSON into InvalidDataException. It then checks the version, the marker count and
 * each known id's range before copying the positions into MapStationPositions. Write serializes a
 * document with the same artwork JSON options.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

public static partial class MapStationLayoutFile
{
    /// <summary>
    /// Marker order is every missile station across all areas, then energy, then map; each kind
    /// follows AreaIds.All order.
    /// </summary>
    internal static readonly MapStationKind[] KindOrder = [MapStationKind.Missile, MapStationKind.Energy, MapStationKind.Map];
    /// <summary>
    /// Evaluated anew on each access. Read materializes it once so the count check and the per-id
    /// loop see the same list.
    /// </summary>
    internal static IEnumerable<MapStationDiscoveryRule> Markers => KindOrder.SelectMany(static kind => AreaIds.All.SelectMany(area => MapStationDiscoveryRules.Get(area, kind)));

    public static MapStationPositions Read(Stream json)
    {
        MapStationLayoutDocument document;
        try { document = JsonAssetDocument.Read<MapStationLayoutDocument>(json, ArtworkJson.Options); }
        catch (JsonException jsonError) { throw new InvalidDataException("Invalid map station layout JSON.", jsonError); }
        var markers = Markers.ToArray();
        // Equal counts plus every known id being found leave no room for unknown keys, as long as
        // the known ids are distinct.
        if (document.Version != 1 || document.Markers is null || document.Markers.Count != markers.Length) throw new InvalidDataException("Map station layout requires version 1 and every known marker exactly once.");
        // Only upper bounds are tested, so a marker at X=512 or Y=256 is rejected and X=511, Y=255
        // passes.
        foreach (var marker in markers) if (!document.Markers.TryGetValue(marker.Id, out var position) || position.X > 511 || position.Y > 255) throw new InvalidDataException("Map station " + marker.Id + " requires X=0..511 and Y=0..255.");
        // The copy uses ordinal comparison, so later lookups by id are case-sensitive.
        return new MapStationPositions(new Dictionary<string, Core.Spatial.Position16<Core.Spatial.MapPixels>>(document.Markers, StringComparer.Ordinal));
    }

    public static void Write(Stream json, MapStationLayoutDocument document)
    {
        var bytes = JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<MapStationLayoutDocument>(ArtworkJson.Options));
        json.Write(bytes);
    }
}

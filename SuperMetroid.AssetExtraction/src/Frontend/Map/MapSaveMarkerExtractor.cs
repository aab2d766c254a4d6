using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// Reads the save-station markers (map-save-markers.json) from the save-point map lists: each
/// marked station takes the entry at its place among its area's marked stations.
/// </summary>
public static partial class MapSaveMarkerExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Dictionary<string, Position16<MapPixels>> markers = new(StringComparer.Ordinal);
        int table = FrontendSourceDefinitions.SavePointMapPointers;
        foreach (AreaId area in AreaIds.Zebes)
        {
            var entries = MapLandmarkExtractor.Placements(bus, table, area);
            int place = 0;
            foreach (LoadStation station in MapSaveMarkers.Stations(area))
            {
                string id = MapSaveMarkers.Id(station);
                markers.Add(id, MapLandmarkExtractor.Entry(entries, place++, id));
            }
        }

        using MemoryStream json = new();
        MapSaveMarkerFile.Write(json, new MapSaveMarkerDocument { Version = MapSaveMarkerFile.Version, Markers = markers });
        return json.ToArray();
    }
}

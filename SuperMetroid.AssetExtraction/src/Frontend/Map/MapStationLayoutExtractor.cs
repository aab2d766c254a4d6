/*
 * Builds map-station-labels.json from the cartridge. For each station kind, in the layout file's
 * order, and for each area, it reads that kind's placement list and gives the area's stations
 * consecutive entries in discovery-rule order.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// Reads where the map draws each missile, energy and map station (map-station-labels.json): a
/// station takes the entry at its place among its area's stations of its kind.
/// </summary>
public static partial class MapStationLayoutExtractor
{
    /// <summary>
    /// The landmark list that each kind's placements are read from.
    /// </summary>
    private static readonly IReadOnlyDictionary<MapStationKind, int> Lists = new Dictionary<MapStationKind, int>
    {
        [MapStationKind.Missile] = MapSourceDefinitions.Landmarks.MissileLists,
        [MapStationKind.Energy] = MapSourceDefinitions.Landmarks.EnergyLists,
        [MapStationKind.Map] = MapSourceDefinitions.Landmarks.MapStationLists,
    };

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Dictionary<string, Position16<MapPixels>> markers = new(StringComparer.Ordinal);
        foreach (MapStationKind kind in MapStationLayoutFile.KindOrder)
        {
            foreach (AreaId area in AreaIds.All)
            {
                var entries = MapLandmarkExtractor.Placements(bus, Lists[kind], area);
                // The counter restarts for each area and kind, so an area's second energy station
                // takes entry 1 of that area's energy list.
                int place = 0;
                // Add throws if a station id appears twice across kinds or areas.
                foreach (MapStationDiscoveryRule rule in MapStationDiscoveryRules.Get(area, kind))
                    markers.Add(rule.Id, MapLandmarkExtractor.Entry(entries, place++, rule.Id));
            }
        }

        using MemoryStream json = new();
        MapStationLayoutFile.Write(json, new MapStationLayoutDocument { Version = 1, Markers = markers });
        return json.ToArray();
    }
}

using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// Reads the map's boss and elevator markers (map-landmarks.json). Each marker table holds one
/// bank $82 pointer per area number, and each list an X word and a Y word per entry.
/// </summary>
public static partial class MapLandmarkExtractor
{
    /// <summary>Ends an area's marker list.</summary>
    private const ushort ListEnd = 0xFFFF;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Dictionary<string, Position16<MapPixels>> markers = new(StringComparer.Ordinal);
        foreach (AreaId area in AreaIds.All)
        {
            // A marker takes its list's entry at its own place among the area's markers.
            var bosses = Placements(bus, MapSourceDefinitions.Landmarks.BossLists, area);
            int place = 0;
            foreach (MapBossMarker marker in MapLandmarks.BossMarkers(area))
                markers.Add(marker.Id, Entry(bosses, place++, marker.Id));
            if (AreaIds.IsZebes(area, out var zebes))
            {
                var elevators = Placements(bus, MapSourceDefinitions.Landmarks.ElevatorLists, area);
                place = 0;
                foreach (MapElevatorLabel elevator in MapLandmarks.Elevators(zebes))
                    markers.Add(elevator.Id, Entry(elevators, place++, elevator.Id));
            }
        }
        // The gunship is taken as the first entry of Crateria's boss list, where no boss stands.
        markers.Add(MapLandmarkDefinitions.Gunship, Entry(
            Placements(bus, MapSourceDefinitions.Landmarks.BossLists, AreaId.Crateria), 0, MapLandmarkDefinitions.Gunship));

        using MemoryStream json = new();
        MapLandmarkFile.Write(json, new MapLandmarkDocument { Version = 2, Markers = markers });
        return json.ToArray();
    }

    /// <summary>
    /// The area's list from a table of per-area pointers: X and Y words until the end word. Unused
    /// slots keep their place in the list.
    /// </summary>
    internal static List<Position16<MapPixels>?> Placements(ISnesAddressSpace bus, int table, AreaId area)
    {
        int pointer = RomDataReader.ReadWordFixedBank(bus, table + AreaNumberCodec.Encode(area) * 2);
        int address = MapSourceDefinitions.Menu.ObjectBank | pointer;
        List<Position16<MapPixels>?> entries = [];
        // A bank holds at most 0x4000 four-byte entries, so a list without its end word stops there.
        for (int index = 0; index < 0x4000; index++)
        {
            ushort x = RomDataReader.ReadWordFixedBank(bus, SnesAddressMath.AddWithinBank(address, index * 4));
            if (x == ListEnd) break;
            if (x == MapSourceDefinitions.Landmarks.UnusedBossSlot)
            {
                entries.Add(null);
                continue;
            }
            ushort y = RomDataReader.ReadWordFixedBank(bus, SnesAddressMath.AddWithinBank(address, index * 4 + 2));
            entries.Add(new Position16<MapPixels>(x, y));
        }
        return entries;
    }

    internal static Position16<MapPixels> Entry(List<Position16<MapPixels>?> entries, int place, string id) =>
        place < entries.Count && entries[place] is { } position
            ? position
            : throw new InvalidDataException($"The cartridge's map lists hold no placement for {id}.");
}

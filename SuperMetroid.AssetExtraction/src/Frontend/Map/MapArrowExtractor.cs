using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Map;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// Reads the map's four scroll arrows (map-arrows.json): record n of the scroll-arrow table, in
/// MapScrollControls.Directions order, starts with the arrow's screen X word and Y word.
/// </summary>
public static partial class MapArrowExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Dictionary<string, MapArrowEntry> arrows = new(StringComparer.Ordinal);
        for (int index = 0; index < MapScrollControls.Directions.Length; index++)
        {
            int record = MapSourceDefinitions.FileSelectMap.ScrollArrows
                + index * MapSourceDefinitions.FileSelectMap.ScrollArrowRecordBytes;
            arrows.Add(MapScrollDirectionKeys.Installed.Of(MapScrollControls.Directions[index]), new MapArrowEntry
            {
                X = RomDataReader.ReadWordFixedBank(bus, record),
                Y = RomDataReader.ReadWordFixedBank(bus, record + 2),
            });
        }

        using MemoryStream json = new();
        MapArrowFile.Write(json, new MapArrowDocument { Version = MapArrowFormat.Version, Arrows = arrows });
        return json.ToArray();
    }
}

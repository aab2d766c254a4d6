using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// Reads the map screens' 256-colour palettes (map-palettes.json): the pause screen's and the
/// file-select map's. How the file-select map recolours an area it selects is data the repository
/// lacks, so each Zebes area's world-map palette is the file-select palette as loaded.
/// </summary>
public static partial class MapStaticPalettesExtractor
{
    private const int Colours = 256;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        PaletteRgb5[] pause = CartridgePaletteImporter.ReadRgb5(bus, MapSourceDefinitions.Artwork.PauseColors, Colours);
        PaletteRgb5[] fileSelect = CartridgePaletteImporter.ReadRgb5(bus, MapSourceDefinitions.Menu.Colors, Colours);
        Dictionary<string, PaletteRgb5[]> world = AreaIds.Zebes.ToDictionary(
            area => AreaIdKeys.Installed.Of(area), _ => fileSelect.ToArray(), StringComparer.Ordinal);

        using MemoryStream json = new();
        MapStaticPalettesFile.Write(json, new MapStaticPalettesDocument
        {
            Version = 1,
            Pause = pause,
            FileSelect = fileSelect,
            World = world,
        });
        return json.ToArray();
    }
}

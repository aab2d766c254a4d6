using SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Extracts Botwoon's health colours (<see cref="BotwoonColorFile"/>).</summary>
public static partial class BotwoonColorExtractor
{
    /// <summary>The colours of one health band.</summary>
    private const int ColorsPerBand = 16;

    /// <summary>
    /// One row of 16 colours per health band from <see cref="BotwoonSourceDefinitions.HealthColors"/>,
    /// the rows in the order the bands are shown, each under its band's key.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        ArgumentNullException.ThrowIfNull(bus);
        return BotwoonColorFile.Write(new BotwoonColorDocument
        {
            Version = BotwoonColorFormat.Version,
            Health = BotwoonSourceDefinitions.HealthTableOrder
                .Select((band, row) => (band.Key, Colors: CartridgePaletteImporter.ReadRgb5(bus, BotwoonSourceDefinitions.HealthColors + row * ColorsPerBand * 2, ColorsPerBand)))
                .ToDictionary(band => band.Key, band => band.Colors),
        });
    }
}

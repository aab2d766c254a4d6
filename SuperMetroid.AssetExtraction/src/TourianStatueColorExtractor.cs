using SuperMetroid.AssetExtraction.Areas.Tourian.Artwork;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;

namespace SuperMetroid.AssetExtraction;

/// <summary>Extracts Tourian's statue colours (<see cref="TourianStatueColorFile"/>).</summary>
public static partial class TourianStatueColorExtractor
{
    /// <summary>
    /// The statue's and its base's rows, each statue's four eye-glow colours in its
    /// <see cref="EnemySourceDefinitions.TourianStatueEyeRowOrder"/> row, and the eight grey colours,
    /// all at their <see cref="EnemySourceDefinitions"/> places.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        ArgumentNullException.ThrowIfNull(bus);
        PaletteRgb5[] Read(int address, int colours) => CartridgePaletteImporter.ReadRgb5(bus, address, colours);
        return TourianStatueColorFile.Write(new TourianStatueColorDocument
        {
            Version = TourianStatueColorFormat.Version,
            Base = Read(EnemySourceDefinitions.TourianStatueBaseColors, TourianStatueColorFormat.BaseColorCount),
            Statue = Read(EnemySourceDefinitions.TourianStatueColors, TourianStatueColorFormat.StatueColorCount),
            Eye = EnemySourceDefinitions.TourianStatueEyeRowOrder
                .Select((statue, row) => KeyValuePair.Create(statue.ToString(), Read(EnemySourceDefinitions.TourianStatueEyeColors + row * TourianStatueColorDefinitions.EyeColorCount * 2, TourianStatueColorDefinitions.EyeColorCount)))
                .ToDictionary(StringComparer.Ordinal),
            Grey = Read(EnemySourceDefinitions.TourianStatueGreyColors, TourianStatueColorDefinitions.GreyColorCount),
        });
    }
}

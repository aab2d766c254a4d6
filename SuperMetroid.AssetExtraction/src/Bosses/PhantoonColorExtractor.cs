using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Bosses.Phantoon;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Extracts Phantoon's colours (<see cref="PhantoonColorFile"/>).</summary>
public static partial class PhantoonColorExtractor
{
    /// <summary>The colours of one palette row.</summary>
    private const int RowColors = 16;

    /// <summary>
    /// Each health band's row at its palette's place after <see cref="PhantoonSourceDefinitions.HealthBandColors"/>,
    /// the fade-out row, and each powered part's row at its group's place after
    /// <see cref="PhantoonSourceDefinitions.PowerOnColors"/>.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        ArgumentNullException.ThrowIfNull(bus);
        PaletteRgb5[] Row(int address, int row) => CartridgePaletteImporter.ReadRgb5(bus, address + row * RowColors * 2, RowColors);
        return PhantoonColorFile.Write(new PhantoonColorDocument
        {
            Version = PhantoonColorFormat.Version,
            HealthBands = PhantoonHealthBandDefinitions.HighestFirst.ToDictionary(
                band => band.Key,
                band => Row(PhantoonSourceDefinitions.HealthBandColors, PhantoonSourceDefinitions.HealthBandPalettes[band])),
            FadeOut = Row(PhantoonSourceDefinitions.FadeOutColors, 0),
            PowerOn = PhantoonColorFormat.PoweredPartKeys.ToDictionary(
                part => part.Value,
                part => Row(PhantoonSourceDefinitions.PowerOnColors, PhantoonSourceDefinitions.PowerOnGroups[part.Key])),
        });
    }
}

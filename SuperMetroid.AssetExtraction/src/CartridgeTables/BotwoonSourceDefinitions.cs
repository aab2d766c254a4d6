using SuperMetroid.Core.Bosses.Botwoon;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>
/// Cartridge locations the Botwoon work references by address.
/// </summary>
internal static partial class BotwoonSourceDefinitions
{
    /// <summary>
    /// Full 24-bit bus address: bank 0xB3, offset 0x971B, inside the ROM window.
    /// </summary>
    internal const int HealthColors = 0xB3971B;

    /// <summary>
    /// The health bands in the order they are shown.
    /// </summary>
    internal static IReadOnlyList<BotwoonHealthBand> HealthTableOrder => BotwoonHealthBandDefinitions.InOrderShown;
}

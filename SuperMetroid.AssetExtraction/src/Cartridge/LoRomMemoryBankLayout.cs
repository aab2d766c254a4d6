using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// Shared banks $7E/$7F are RAM, not ROM. The extractor asks for these two contracts by name instead of
/// sprinkling a meaningful bank constant through every resource reader.
/// </summary>
internal static partial class LoRomMemoryBankLayout
{
    /// <summary>
    /// Inclusive bounds: both $7E and $7F count as work RAM.
    /// </summary>
    internal const byte FirstWorkRamBank = 0x7E;
    internal const byte LastWorkRamBank = 0x7F;
}

/*
 * Declares Phantoon's palette source addresses and maps health bands and Wrecked Ship powered
 * parts to small integer indexes.
 */
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.AssetExtraction.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Phantoon presentation sources.</summary>
/// <remarks>Ownership: read-only constant tables.</remarks>
internal static partial class PhantoonSourceDefinitions
{
    /// <summary>
    /// These are packed 24-bit addresses in bank $A7. FadeOutColors and PowerOnColors lie 0x20
    /// bytes apart.
    /// </summary>
    internal const int HealthBandColors = 0xA7CB41;
    internal const int FadeOutColors = 0xA7CA41;
    internal const int PowerOnColors = 0xA7CA61;

    /// <summary>
    /// Indexes rise with remaining health: 0 for BelowEighth through 7 for Unhurt, giving eight
    /// entries with no gaps.
    /// </summary>
    internal static IReadOnlyDictionary<PhantoonHealthBand, int> HealthBandPalettes { get; } =
        new Dictionary<PhantoonHealthBand, int>
        {
            [PhantoonHealthBandDefinitions.BelowEighth] = 0,
            [PhantoonHealthBandDefinitions.BelowQuarter] = 1,
            [PhantoonHealthBandDefinitions.BelowThreeEighths] = 2,
            [PhantoonHealthBandDefinitions.BelowHalf] = 3,
            [PhantoonHealthBandDefinitions.BelowFiveEighths] = 4,
            [PhantoonHealthBandDefinitions.BelowThreeQuarters] = 5,
            [PhantoonHealthBandDefinitions.BelowSevenEighths] = 6,
            [PhantoonHealthBandDefinitions.Unhurt] = 7
        };

    /// <summary>
    /// Seven parts take consecutive indexes 0 to 6, with Shared first and Lights last.
    /// </summary>
    internal static IReadOnlyDictionary<WreckedShipPoweredPart, int> PowerOnGroups { get; } =
        new Dictionary<WreckedShipPoweredPart, int>
        {
            [WreckedShipPoweredPart.Shared] = 0,
            [WreckedShipPoweredPart.GreenDoors] = 1,
            [WreckedShipPoweredPart.MagentaDoors] = 2,
            [WreckedShipPoweredPart.BlueDoors] = 3,
            [WreckedShipPoweredPart.Foreground] = 4,
            [WreckedShipPoweredPart.Background] = 5,
            [WreckedShipPoweredPart.Lights] = 6
        };
}

/*
 * Holds the Ceres Ridley palette source addresses and the order in which its health shades are
 * read.
 */
using SuperMetroid.Core.Bosses.Ridley;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Ridley palette source addresses.</summary>
internal static partial class RidleySourceDefinitions
{
    internal static class Ceres
    {
        internal const int StartColors = 0xA6E16F;
        internal const int BabyColors = 0xA6E1F1;
        internal const int BodyFadeColors = 0xA6E30A;
        internal const int HealthColors = 0xA6E46A;
        internal const int AlarmColors = 0xA6C1DF;
        internal const int RetreatBgColors = 0xA6A9E3;
        internal const int RetreatSharedColors = 0xA6AA01;
        /// <summary>
        /// Palette n of the staircase starts at this address plus n times GetawayZoomRowBytes; for
        /// example, n = 2 gives 0xA6B147.
        /// </summary>
        internal const int GetawayZoomColors = 0xA6B107;

        /// <summary>Stride between adjacent 16-colour staircase palettes.</summary>
        internal const int GetawayZoomRowBytes = 32;

        /// <summary>
        /// Re-reads LeastHurtFirst on each access rather than keeping its own copy.
        /// </summary>
        internal static IReadOnlyList<RidleyHealthShade> HealthTableOrder =>
            RidleyHealthShadeDefinitions.LeastHurtFirst;
    }
}

using SuperMetroid.Core.Bosses.SporeSpawn;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Addresses and sizes for the Spore Spawn color streams consumed by the boss-room scene.</summary>
internal static partial class SporeSpawnSourceDefinitions
{
    internal const int SporeColors = 0xA5_E359;
    internal const int HealthColors = 0xA5_E379;
    internal const int DeathSpriteColors = 0xA5_E3F9;
    internal const int DeathLevelColors = 0xA5_E4F9;
    internal const int DeathBackgroundColors = 0xA5_E5D9;
    internal const int ColorWordBytes = 2;
    /// <summary>
    /// One image is 16 color words of ColorWordBytes each. HealthColors spans 0x80 bytes up to
    /// DeathSpriteColors, which is four images.
    /// </summary>
    internal const int ImageBytes = 32;
    /// <summary>
    /// Health rows are read in this order, so reordering the band list pairs bands with the wrong
    /// colors.
    /// </summary>
    internal static IReadOnlyList<SporeSpawnHealthBand> HealthTableOrder => SporeSpawnHealthBandDefinitions.HighestFirst;
}

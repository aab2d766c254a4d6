using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Bosses.SporeSpawn;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Extracts Spore Spawn's colours (<see cref="SporeSpawnColorFile"/>).</summary>
public static partial class SporeSpawnColorExtractor
{
    /// <summary>
    /// The spores' row, one health row per band (highest first), and the eight death-sprite, seven
    /// death-level and seven death-background frames, each a row of 16 colours following the one
    /// before it from its <see cref="SporeSpawnSourceDefinitions"/> address.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        ArgumentNullException.ThrowIfNull(bus);
        const int colors = SporeSpawnSourceDefinitions.ImageBytes / SporeSpawnSourceDefinitions.ColorWordBytes;
        PaletteRgb5[] Row(int address, int row) =>
            CartridgePaletteImporter.ReadRgb5(bus, address + row * SporeSpawnSourceDefinitions.ImageBytes, colors);
        PaletteRgb5[][] Frames(int address, int count) => [.. Enumerable.Range(0, count).Select(frame => Row(address, frame))];
        return SporeSpawnColorFile.Write(new SporeSpawnColorDocument
        {
            Version = SporeSpawnColorFormat.Version,
            Spores = Row(SporeSpawnSourceDefinitions.SporeColors, 0),
            Health = SporeSpawnSourceDefinitions.HealthTableOrder
                .Select((band, row) => (band.Key, Colors: Row(SporeSpawnSourceDefinitions.HealthColors, row)))
                .ToDictionary(band => band.Key, band => band.Colors),
            DeathSprite = Frames(SporeSpawnSourceDefinitions.DeathSpriteColors, 8),
            DeathLevel = Frames(SporeSpawnSourceDefinitions.DeathLevelColors, 7),
            DeathBackground = Frames(SporeSpawnSourceDefinitions.DeathBackgroundColors, 7),
        });
    }
}

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Extracts Crocomire's colours (<see cref="CrocomireColorFile"/>).</summary>
public static partial class CrocomireColorExtractor
{
    /// <summary>
    /// Each band's row at its <see cref="CrocomireSourceDefinitions"/> place, as many colours as
    /// <see cref="CrocomireColorFile.Read"/> takes: 8 of the fight body, 17 of the initial wall, 16 of the others.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        ArgumentNullException.ThrowIfNull(bus);
        PaletteRgb5[] Read(int address, int colours) => CartridgePaletteImporter.ReadRgb5(bus, address, colours);
        return CrocomireColorFile.Write(new CrocomireColorDocument
        {
            Version = CrocomireColorFormat.Version,
            FightBody = Read(CrocomireSourceDefinitions.FightBodyColors, 8),
            InitialWall = Read(CrocomireSourceDefinitions.InitialWallColors, 17),
            InitialProjectile = Read(CrocomireSourceDefinitions.InitialProjectileColors, 16),
            SkeletonArm = Read(CrocomireSourceDefinitions.SkeletonArmColors, 16),
            WallSpikes = Read(CrocomireSourceDefinitions.WallSpikesColors, 16),
        });
    }
}

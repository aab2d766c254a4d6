/*
 * Reads Mother Brain's room colour rows from cartridge memory and passes the assembled document to
 * MotherBrainRoomColorFile.Write. A local Read helper turns an address and a colour count into
 * RGB5 colours. There is one flash row per address in FlashColors, taken in list order. The
 * recovery-light rows are numbered 0 through RecoveryLightsRows - 1, and each row's address comes
 * from RecoveryLightsColors(index).
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Extracts Mother Brain's room colours (<see cref="MotherBrainRoomColorFile"/>).</summary>
public static partial class MotherBrainRoomColorExtractor
{
    /// <summary>
    /// The phase-two and room-entry rows at their <see cref="MotherBrainSourceDefinitions.RoomColors"/>
    /// places, each room-light recovery row at <see cref="MotherBrainSourceDefinitions.RoomColors.RecoveryLightsColors"/>,
    /// and the flash rows and final room where <see cref="MotherBrainRoomFlashSourceDefinitions"/> places them.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        // Checked before the local helper captures bus.
        ArgumentNullException.ThrowIfNull(bus);
        PaletteRgb5[] Read(int address, int colours) => CartridgePaletteImporter.ReadRgb5(bus, address, colours);
        // FinalRoomColors may be null. In that case FinalRoom is an empty row and nothing is read.
        // The final room and the flash rows share FlashColors as their length. Both phase-two rows
        // use PhaseTwoColors, and both initial rows use InitialColors.
        return MotherBrainRoomColorFile.Write(new MotherBrainRoomColorDocument
        {
            Version = MotherBrainRoomColorFormat.Version,
            Flash = [.. MotherBrainRoomFlashSourceDefinitions.FlashColors.Select(address => Read(address, MotherBrainRoomColorFile.FlashColors))],
            FinalRoom = MotherBrainRoomFlashSourceDefinitions.FinalRoomColors is { } finalRoom
                ? Read(finalRoom, MotherBrainRoomColorFile.FlashColors)
                : [],
            PhaseTwoAttack = Read(MotherBrainSourceDefinitions.RoomColors.PhaseTwoAttackColors, MotherBrainRoomColorGeometry.PhaseTwoColors),
            PhaseTwoRearLeg = Read(MotherBrainSourceDefinitions.RoomColors.PhaseTwoRearLegColors, MotherBrainRoomColorGeometry.PhaseTwoColors),
            InitialGlassShard = Read(MotherBrainSourceDefinitions.RoomColors.InitialGlassShardColors, MotherBrainRoomColorGeometry.InitialColors),
            InitialTubeProjectile = Read(MotherBrainSourceDefinitions.RoomColors.InitialTubeProjectileColors, MotherBrainRoomColorGeometry.InitialColors),
            RecoveryLights = [.. Enumerable.Range(0, MotherBrainRoomColorFile.RecoveryLightsRows).Select(index =>
                Read(MotherBrainSourceDefinitions.RoomColors.RecoveryLightsColors(index), MotherBrainRoomColorFile.RecoveryLightsColors))],
        });
    }
}

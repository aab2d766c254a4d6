using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>
/// Reads Mother Brain's room colours (mother-brain-room-colors.json): the phase-two, room-entry and
/// recovery-light runs from their tables. Where the room flash's and the final room's colours stand
/// is data the repository lacks (MotherBrainRoomFlashSourceDefinitions): their rows stand black.
/// </summary>
internal static partial class MotherBrainRoomColorExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        PaletteRgb5 black = new() { Red = 0, Green = 0, Blue = 0 };
        using var stream = new MemoryStream();
        MotherBrainRoomColorFile.Write(stream, new MotherBrainRoomColorDocument
        {
            Version = MotherBrainRoomColorFormat.Version,
            Flash = [.. Enumerable.Range(0, MotherBrainRoomColorFile.FlashRows)
                .Select(_ => Enumerable.Repeat(black, MotherBrainRoomColorFile.FlashColors).ToArray())],
            FinalRoom = [.. Enumerable.Repeat(black, MotherBrainRoomColorFile.FinalRoomColors)],
            PhaseTwoAttack = Colours(MotherBrainSourceDefinitions.RoomColors.PhaseTwoAttackColors, MotherBrainRoomColorGeometry.PhaseTwoColors),
            PhaseTwoRearLeg = Colours(MotherBrainSourceDefinitions.RoomColors.PhaseTwoRearLegColors, MotherBrainRoomColorGeometry.PhaseTwoColors),
            InitialGlassShard = Colours(MotherBrainSourceDefinitions.RoomColors.InitialGlassShardColors, MotherBrainRoomColorGeometry.InitialColors),
            InitialTubeProjectile = Colours(MotherBrainSourceDefinitions.RoomColors.InitialTubeProjectileColors, MotherBrainRoomColorGeometry.InitialColors),
            RecoveryLights = [.. Enumerable.Range(0, MotherBrainRoomColorFile.RecoveryRows)
                .Select(row => Colours(MotherBrainSourceDefinitions.RoomColors.RecoveryLightsColors(row), MotherBrainRoomColorFile.RecoveryColors))],
        });
        return stream.ToArray();

        PaletteRgb5[] Colours(int address, int count) => CartridgePaletteImporter.ReadRgb5(bus, address, count);
    }
}

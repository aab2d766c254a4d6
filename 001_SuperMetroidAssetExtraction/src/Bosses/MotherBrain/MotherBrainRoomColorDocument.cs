using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Mother Brain's room colours (mother-brain-room-colors.json), each row as five-bit levels.</summary>
public sealed partial class MotherBrainRoomColorDocument
{
    public required int Version { get; init; }
    public required PaletteRgb5[][] Flash { get; init; }
    public required PaletteRgb5[] FinalRoom { get; init; }
    public required PaletteRgb5[] PhaseTwoAttack { get; init; }
    public required PaletteRgb5[] PhaseTwoRearLeg { get; init; }
    public required PaletteRgb5[] InitialGlassShard { get; init; }
    public required PaletteRgb5[] InitialTubeProjectile { get; init; }
    public required PaletteRgb5[][] RecoveryLights { get; init; }
}

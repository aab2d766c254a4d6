/*
 * Data shape of Mother Brain's room-colour JSON: a version and rows of RGB5 colours. Flash and
 * RecoveryLights hold several rows each; the others hold one. Every property is required, so an
 * initialiser must set all of them.
 */
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>The installed form of Mother Brain's room colours (<see cref="MotherBrainRoomColorFile"/>).</summary>
public sealed partial class MotherBrainRoomColorDocument
{
    public required int Version { get; init; }

    public required PaletteRgb5[][] Flash { get; init; }

    /// <summary>
    /// MotherBrainRoomColorExtractor writes this as an empty row when no final-room address is
    /// defined.
    /// </summary>
    public required PaletteRgb5[] FinalRoom { get; init; }

    public required PaletteRgb5[] PhaseTwoAttack { get; init; }

    public required PaletteRgb5[] PhaseTwoRearLeg { get; init; }

    public required PaletteRgb5[] InitialGlassShard { get; init; }

    public required PaletteRgb5[] InitialTubeProjectile { get; init; }

    public required PaletteRgb5[][] RecoveryLights { get; init; }
}

/*
 * Holds required colour arrays, set once through init-only properties; an object initializer that
 * leaves any property unset fails to compile.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

internal sealed partial record MotherBrainRoomColours
{
    /// <summary>
    /// A jagged array holding several colour arrays; neither their count nor their lengths are
    /// checked here.
    /// </summary>
    public required RgbColor[][] Flash { get; init; }

    public required RgbColor[] FinalRoom { get; init; }

    public required RgbColor[] PhaseTwoAttack { get; init; }

    public required RgbColor[] PhaseTwoRearLeg { get; init; }

    public required RgbColor[] InitialGlassShard { get; init; }

    public required RgbColor[] InitialTubeProjectile { get; init; }

    public required RgbColor[][] RecoveryLights { get; init; }
}

/*
 * Holds fixed values for Mother Brain's beam: bounds and step for the rainbow width as rotation
 * angles, mouth offsets, cooldown counts, a sound attempt count and a table of explosion offsets.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public static partial class MotherBrainBeamDefinitions
{
    public static readonly RotationAngle RainbowNarrowestWidth =
        RotationAngle.FromSteps(2);
    public static readonly RotationAngle RainbowWidestWidth =
        RotationAngle.FromSteps(12);
    /// <summary>
    /// Stepping from 2 by 3/2 steps gives 3.5, 5, … 11, then 12.5, so the widest width of 12 is not
    /// itself a multiple along that path.
    /// </summary>
    public static readonly RotationAngle RainbowWidthStep =
        RotationAngle.FromStepFraction(3, 2);

    public const int MouthXOffset = 14;
    public const int MouthYOffset = 5;
    public const int NeckLoweredSamusCooldown = 8;
    public const int BeamStartedSamusCooldown = 0;
    public const int BeamEndedSamusCooldown = 8;
    public const int SoundAttempts = 7;

    /// <summary>
    /// There are eight offsets in room pixels, with every coordinate between -8 and 8.
    /// </summary>
    public static IReadOnlyList<Offset16<RoomPixels>> ExplosionOffsets { get; } =
    [
        new( 6,  2),
        new(-4,  5),
        new( 2, -4),
        new( 3,  6),
        new(-6, -2),
        new( 8, -6),
        new( 0,  7),
        new(-8, -7),
    ];
}

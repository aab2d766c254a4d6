/*
 * Constants shared by Kago code: jump speeds, gravity and bug speeds as signed 8.8 pixel values,
 * random fields for jump height and idle lengths, the left-jump chance, and the quake that goes
 * with a shot.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Kago;

internal static partial class KagoDefinitions
{
    internal const int BaseJumpSpeedPixels = 8;
    internal const int JumpHeightStepPixels = 1;
    internal const int ShotQuakeDuration = 16;
    internal const int FirstSoundPastFirstHop = 3;
    internal const int ShortestGroundWait = 2;
    internal const int BugBlocksShotsDistance = 23;
    internal const int BugHomingDistance = 48;

    internal static readonly RandomSampleField JumpHeightSteps = RandomSampleField.SecondOf(4); // AND #$0003.
    internal static readonly RandomChance BugJumpsLeft = RandomChance.Highest(1, RandomSampleField.SecondOf(2));
    /// <summary>
    /// Seven eighths of a pixel, which is 224/256 in 8.8 fixed point.
    /// </summary>
    internal static SignedEightEight BugGravity { get; } = SignedEightEight.FromPixelFraction(7, 8);
    internal static SignedEightEight BugHorizontalSpeed { get; } = SignedEightEight.FromPixels(2);
    internal static SignedEightEight BugFallStartSpeed { get; } = SignedEightEight.FromPixels(1);
    internal static readonly EarthquakeShake ShotQuake = new(
        EarthquakeStrength.Light,
        EarthquakeDirection.Diagonal,
        EarthquakeReach.RoomBlocks);
    // AND #$0007 and AND #$001F.
    internal static readonly RandomSampleField FirstIdleFrames = RandomSampleField.OneOf(8);
    /// <summary>
    /// Sampled like FirstIdleFrames, but it draws from 32 values instead of 8.
    /// </summary>
    internal static readonly RandomSampleField LandedIdleFrames = RandomSampleField.OneOf(32);
}

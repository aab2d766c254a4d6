using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.WorkRobots;

// The work robot laser - the robot's only attack.
internal static partial class WorkRobotLaserDefinitions
{
    // Cooldown = 16 + random(32) on every attack.
    internal const int CooldownBase = 16;
    internal static readonly RandomSampleField CooldownJitter = RandomSampleField.OneOf(32);

    // 4px ahead of the centre in facing direction, 16px above it.
    internal const int MuzzleAhead = 4;
    internal const int MuzzleAbove = 16;

    /// <summary>
    /// Two whole pixels per tick, four times the 0.5px vertical speed of the diagonal shots.
    /// </summary>
    internal static SignedEightEight Speed { get; } = SignedEightEight.FromPixels(2);
    internal static SignedEightEight DiagonalVerticalSpeed { get; } = SignedEightEight.FromPixelFraction(1, 2); // 0x80: half a pixel per tick

    internal const int TurnDelay = 8;
    internal const int RecoilDelay = 64;
}

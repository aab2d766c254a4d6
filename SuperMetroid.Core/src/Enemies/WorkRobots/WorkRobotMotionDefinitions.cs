using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.WorkRobots;

// The robot's motion constants: the first-step delay, the 1px ledge probe, the 4px touch push,
// and the fall's gravity (+0.5px per frame squared).
internal static partial class WorkRobotMotionDefinitions
{
    internal const int FirstStepDelay = 4;
    internal const int LedgeProbeRadii = 2;
    internal static SignedSixteenSixteen LedgeProbeDepth { get; } = SignedSixteenSixteen.FromWholePixels(1);
    internal const int TouchPush = 4;
    /// <summary>
    /// The speed gains 0.5px every frame, so after 4 frames of falling the robot drops 2px per
    /// frame.
    /// </summary>
    internal static SignedSixteenSixteen Gravity { get; } = SignedSixteenSixteen.FromPixelFraction(1, 2); // 0x8000 (down)
}

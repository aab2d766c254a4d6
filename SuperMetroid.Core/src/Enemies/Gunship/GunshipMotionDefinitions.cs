/*
 * Motion constants for the gunship: landing brake deltas, idle bob steps, descent speeds, landed
 * coordinates, hull offsets from Samus, and escape acceleration values.
 */
namespace SuperMetroid.Core.Enemies.Gunship;

using SuperMetroid.Core.Spatial;

internal static partial class GunshipMotionDefinitions
{
    /// <summary>
    /// Three DefinitionRun.Repeated runs concatenated into one flat array of y deltas.
    /// </summary>
    internal static readonly int[] LandingBrakeYDeltas = [.. DefinitionRun.Repeated(1, 6), .. DefinitionRun.Repeated(0, 5), .. DefinitionRun.Repeated(-1, 6),];

    /// <summary>
    /// The second values sum to zero (1 - 1 - 1 + 1), so a full pass ends at the starting height.
    /// </summary>
    internal static readonly GunshipIdleBobDefinition[] IdleBobs =
    [
        new GunshipIdleBobDefinition(16, 1),
        new GunshipIdleBobDefinition(16, -1),
        new GunshipIdleBobDefinition(16, -1),
        new GunshipIdleBobDefinition(16, 1),
    ];

    /// <summary>
    /// 0x0300 is 768 in decimal.
    /// </summary>
    internal const int SlowDescentY = 0x0300;
    /// <summary>
    /// 9/2 gives 4.5 pixels, against 2.5 pixels for the slow speed.
    /// </summary>
    internal static readonly SignedSixteenSixteen FastDescentSpeed =
        SignedSixteenSixteen.FromPixelFraction(9, 2);
    internal static readonly SignedSixteenSixteen SlowDescentSpeed =
        SignedSixteenSixteen.FromPixelFraction(5, 2);

    internal const int LandedTopY = 0x045F;
    internal const int LandedBottomY = 0x0487;
    internal const int LandedPadY = 0x045E;
    internal const int LandedX = 0x0480;
    internal const int LandedSamusRightOfShip = 1;
    internal const int LandedTopHullRaise = 0x19;
    internal const int LandedBottomHullDrop = 0x0F;
    /// <summary>
    /// Offsets in pixels of the hull parts and pad relative to Samus.
    /// </summary>
    internal const int TopHullAboveSamus = 17;
    internal const int PadAboveTopHull = 1;
    internal const int BottomHullBelowSamus = 23;

    /// <summary>
    /// Starting at 2 pixels and adding a quarter pixel each time, it takes 32 additions to reach
    /// the 10-pixel trigger.
    /// </summary>
    internal static readonly SignedEightEight EscapeStartVelocity =
        SignedEightEight.FromPixels(2);
    internal static readonly SignedEightEight EscapeAcceleration =
        SignedEightEight.FromPixelFraction(1, 4);
    /// <summary>
    /// The trigger (10 pixels) is set above the cap (9 pixels).
    /// </summary>
    internal static readonly SignedEightEight EscapeVelocityCapTrigger =
        SignedEightEight.FromPixels(0xA);
    internal static readonly SignedEightEight EscapeVelocityCap =
        SignedEightEight.FromPixels(9);
}

/*
 * Holds the escape timer's fixed numbers: time units, start durations, frame lengths of the
 * phases, the cleared and settled screen positions, and the per-frame movement speeds.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Escape;

internal static partial class EscapeTimerDefinitions
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EscapeTimerDefinitions)))
        {
            return;
        }
        StateGraphName __stateOwnName = new StateGraphName("SuperMetroid.Core.Escape.EscapeTimerDefinitions");
        __registry.Name(typeof(EscapeTimerDefinitions), __stateOwnName);
    }
    internal const int SecondsPerMinute = 60;
    internal const int CentisecondsPerMinute = 6000;
    /// <summary>
    /// Both durations are in centiseconds. At 6000 per minute, Ceres runs 1 minute and Mother Brain
    /// runs 3 minutes.
    /// </summary>
    internal const int CeresDuration = 6000;
    internal const int MotherBrainDuration = 18000;
    /// <summary>
    /// The largest time that SetRemaining and Readout accept.
    /// </summary>
    internal const int LongestTime = 599999;
    /// <summary>
    /// The value Process holds the time at when holdAtOneSecond is set.
    /// </summary>
    internal const int TimeoutFloor = 100;
    internal const int InitialDelayFrames = 16;
    internal const int MovementDelayFrames = 96;
    internal const int CentreCountingFrames = 80;
    /// <summary>
    /// Used for both x and y of the cleared position.
    /// </summary>
    internal const int ClearedPixel = 128;
    internal const int SettledX = 220;
    internal const int SettledY = 48;
    /// <summary>
    /// Both speeds are per Process call in 8.8 fixed point: 7/8 pixel rightward and 193/256 pixel
    /// upward.
    /// </summary>
    internal static readonly SignedEightEight RightwardSpeed = SignedEightEight.FromPixelFraction(7, 8);
    internal static readonly SignedEightEight UpwardSpeed = SignedEightEight.FromPixelFraction(193, 256);
}

/*
 * Holds a yellow pipe bug's current action, animation playback, spawn position, emergence
 * countdown and arc-curve progress, with setters limited to this assembly.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.PipeBugs;

public sealed partial class YellowPipeBugState
{
    internal YellowPipeBugState(YellowPipeBugAction action)
    {
        Action = action;
    }

    internal AnimationPlayback<PipeBugSegment> Playback { get; set; }

    public YellowPipeBugAction Action { get; internal set; }

    public Position16<RoomPixels> SpawnPosition { get; internal set; }

    /// <summary>
    /// Starts already ended, so there is no pending delay until one is assigned.
    /// </summary>
    public UpdateCountdown EmergenceDelay { get; internal set; } = UpdateCountdown.Ended();

    public QuadraticSpeedCurvePlace ArcCurvePlace { get; internal set; }
}

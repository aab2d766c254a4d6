/*
 * Holds one Brinstar pipe bug's mutable runtime values: action, animation playback, spawn
 * position, emergence top Y, flight direction and respawn countdown, settable only inside the
 * assembly.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.PipeBugs;

/// <summary>Runtime state for Brinstar pipe bugs.</summary>
/// <remarks>Emergence topology and respawn delay are runtime state fields.</remarks>
public sealed partial class BrinstarPipeBugState
{
    internal BrinstarPipeBugState(
        BrinstarPipeBugAction action)
    {
        Action = action;
    }

    internal AnimationPlayback<PipeBugSegment> Playback { get; set; }

    public BrinstarPipeBugAction Action { get; internal set; }

    public Position16<RoomPixels> SpawnPosition { get; internal set; }

    public int EmergenceTopY { get; internal set; }

    public HorizontalDirection Flight { get; internal set; }

    /// <summary>
    /// Starts as an ended countdown, so no respawn wait is pending until one is assigned.
    /// </summary>
    public UpdateCountdown RespawnDelay { get; internal set; } =
        UpdateCountdown.Ended();
}

/*
 * Holds the mutable state of one ghost that the behavior code reads and writes on each update: its
 * current action, animation playback, countdowns for invisibility, flicker, visibility and Samus
 * stability, bobbing and velocity values, tracked Samus positions and bounds, and fade level.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.WreckedShip;

public sealed partial class WreckedShipGhostEnemyState : IStateGraphNode
{
    internal WreckedShipGhostEnemyState(WreckedShipGhostAction action)
        => Action = action;

    internal AnimationPlayback<WreckedShipGhostSegment> Playback { get; set; }

    public WreckedShipGhostAction Action { get; internal set; }

    /// <summary>
    /// Every countdown here starts ended, so none runs until behavior code starts it.
    /// </summary>
    public UpdateCountdown InvisibleDelay { get; internal set; } = UpdateCountdown.Ended();

    public UpdateCountdown FlickerTimer { get; internal set; } = UpdateCountdown.Ended();

    public WreckedShipGhostFlickerStep NextFlickerStep { get; internal set; }

    /// <summary>
    /// Flickering is not stored on its own; it is true only while FlickerTimer runs, so ending that
    /// timer also ends flickering.
    /// </summary>
    internal bool IsFlickering => FlickerTimer.IsRunning;

    public UpdateCountdown VisibleTimer { get; internal set; } = UpdateCountdown.Ended();

    public int BobbingOriginY { get; internal set; }

    public SignedSixteenSixteen VerticalVelocity { get; internal set; }

    public SamusMotion SamusMotion { get; internal set; }

    public Position16<RoomPixels> PreviousSamusPosition { get; internal set; }

    public Position16<RoomPixels> SamusLowerBound { get; internal set; }

    public Position16<RoomPixels> SamusUpperBound { get; internal set; }

    public UpdateCountdown StablePositionTimer { get; internal set; } = UpdateCountdown.Ended();

    public UpdateCountdown StableDirectionTimer { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>
    /// A new state starts at the Dark fade.
    /// </summary>
    public WreckedShipGhostFade Fade { get; internal set; } = WreckedShipGhostFade.Dark;
}

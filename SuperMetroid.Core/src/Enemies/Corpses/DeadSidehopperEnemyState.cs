/*
 * Holds the changing state of one dead Sidehopper: its action, its layout, its rot schedule with
 * matching row tracking, its velocity, the next hop launch and three countdown timers. Drain
 * status and shading are not stored; they are read through the current layout.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Corpses;

public sealed partial class DeadSidehopperEnemyState
{
    private SidehopperCorpseLayout layout;

    internal DeadSidehopperEnemyState(CorpseRotSchedule rot, DeadSidehopperAction action, SidehopperCorpseLayout layout)
    {
        Action = action;
        // Rot is checked before Rows reads rot.Rows.Count, so there is one rotting-row entry for
        // each scheduled row.
        Layout = Ensure.NotNull(layout, nameof(layout));
        Rot = Ensure.NotNull(rot, nameof(rot));
        Rows = new RottingCorpseRows(rot.Rows.Count);
    }

    internal AnimationPlayback<DeadTourianSegment> Playback { get; set; }
    internal CorpseRotSchedule Rot { get; }
    internal RottingCorpseRows Rows { get; }
    public DeadSidehopperAction Action { get; internal set; }

    public SidehopperCorpseLayout Layout
    {
        get => layout;
        internal set => layout = Ensure.NotNull(value, nameof(value));
    }

    /// <summary>
    /// These flags and Shading are forwarded from Layout, so assigning a new Layout changes them at
    /// once.
    /// </summary>
    internal bool IsDrained => Layout.IsDrained;

    internal bool HasBegunDraining => Layout.HasBegunDraining;

    internal PictureShading Shading => Layout.Shading;

    public PixelVelocity<RoomPixels> Velocity { get; internal set; }

    internal CyclingSequence<PixelVelocity<RoomPixels>> NextHop { get; set; } = CyclingSequence<PixelVelocity<RoomPixels>>.StartOf(DeadSidehopperLaunchDefinitions.Launches);
    public UpdateCountdown DrainStageWait { get; internal set; } = UpdateCountdown.Lasting(8);
    public UpdateCountdown PreRotDelay { get; } = UpdateCountdown.Lasting(16);
    /// <summary>
    /// Starts already ended, so no pause applies before the first landing.
    /// </summary>
    public UpdateCountdown PostLandingPause { get; internal set; } = UpdateCountdown.Ended();
}


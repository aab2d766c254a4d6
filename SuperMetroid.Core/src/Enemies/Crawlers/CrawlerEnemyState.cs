using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>
/// Per-instance data for a crawler that has been placed in a room.
/// </summary>
[StateGraph(NodeKind.Record)]
public sealed partial class CrawlerEnemyState
{
    private int consecutiveMissedProbes;

    internal CrawlerEnemyState(CrawlerAction action)
    {
        Action = action;
        // Starts equal to Action, so a landing before any reassignment restores the action the
        // crawler was created with.
        NonFallingAction = action;
    }

    internal AnimationPlayback<CrawlerSegment> Playback { get; set; }

    /// <summary>
    /// Signed velocity in pixels per tick (positive = rightward, downward).
    /// </summary>
    public PixelVelocity<RoomPixels> Velocity { get; internal set; }

    public CrawlerAction Action { get; internal set; }

    internal CrawlerSurfaceOrientation Surface { get; set; }
    public bool TakesDefaultSpeedOnLanding { get; internal set; }
    public CrawlerAnimationFamily SurfaceFamily { get; internal set; }
    public SignedSixteenSixteen FallingYVelocity { get; internal set; }

    internal void ApplyFallingGravity()
    {
        // The cap is checked before gravity is added. The speed can therefore pass the cap by up
        // to one gravity step, and then it stops growing.
        if (FallingYVelocity < CrawlerMotionDefinitions.FallingSpeedCap)
        {
            FallingYVelocity += CrawlerMotionDefinitions.FallingGravity;
        }
    }

    /// <summary>
    /// Action to revert to when landing on a surface. Set at construction.
    /// </summary>
    public CrawlerAction NonFallingAction { get; internal set; }

    /// <summary>
    /// Count of consecutive missed surface probes. Never negative.
    /// </summary>
    public int ConsecutiveMissedProbes
    {
        get => consecutiveMissedProbes;
        internal set => consecutiveMissedProbes = Ensure.AtLeastZero(value);
    }

    internal bool MissedSurfaceTooOften()
    {
        // Every call counts one miss. The fourth call and each later one return true until the
        // count is set lower.
        ConsecutiveMissedProbes++;
        return ConsecutiveMissedProbes >= 4;
    }
}

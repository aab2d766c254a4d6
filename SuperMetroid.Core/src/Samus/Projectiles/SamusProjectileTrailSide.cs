using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// One side of a beam trail: its offset, its animation and the offset it is shown at.
public sealed partial class SamusProjectileTrailSide : IStateGraphNode
{
    public SamusProjectileTrailSide()
    {
    }

    public Offset16<RoomPixels> Offset { get; internal set; }

    /// <summary>
    /// Null means no animation: HasEnded then reports true and ShownPose reports null.
    /// </summary>
    internal AnimationPlayer<ProjectileTrailRun, ProjectileTrailFrame, ProjectileTrailCue> Animation { get; set; }

    public ProjectileTrailFrame? ShownPose => Animation?.Shown;

    public Offset16<RoomPixels> DisplayedOffset { get; internal set; }

    /// True when there is no animation or it has stopped.
    internal bool HasEnded => Animation is null || Animation.HasStopped;
}

/*
 * Holds one platform enemy's mutable state: animation playback, resting height, speed-curve
 * position, horizontal direction, optional vertical art and last vertical movement.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Platforms;

public sealed partial class PlatformEnemyState
{
    internal AnimationPlayback<PlatformSegment> Playback { get; set; }

    public int RestingY { get; internal set; }

    public QuadraticSpeedCurvePlace YSpeedCurvePlace { get; internal set; }

    public HorizontalDirection XMovement { get; internal set; }

    public PlatformVerticalArt? VerticalArt { get; internal set; }

    public PlatformVerticalMovement PreviousYMovement { get; internal set; }

    /// <summary>
    /// Init-only, so the kind stays fixed after construction.
    /// </summary>
    internal PlatformKind Kind { get; init; }
}

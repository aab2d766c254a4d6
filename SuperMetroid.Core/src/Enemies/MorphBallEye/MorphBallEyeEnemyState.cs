/*
 * Per-instance morph ball eye state: activation, rotation angle, current action and its countdown,
 * animation playback and an optional aim frame, all read and written by the behavior code.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

public sealed partial class MorphBallEyeEnemyState : IStateGraphNode
{
    internal MorphBallEyeEnemyState(MorphBallEyeAction action)
        => Action = action;

    internal AnimationPlayback<MorphBallEyeSegment> Playback { get; set; }

    internal EnemyFrameId? Aim { get; set; }

    public bool IsActivated { get; internal set; }

    public RotationAngle Angle { get; internal set; }

    /// <summary>
    /// Starts ended, so a freshly built state has no action countdown running.
    /// </summary>
    public UpdateCountdown ActionTimer { get; internal set; } = UpdateCountdown.Ended();

    public MorphBallEyeAction Action { get; internal set; }
}

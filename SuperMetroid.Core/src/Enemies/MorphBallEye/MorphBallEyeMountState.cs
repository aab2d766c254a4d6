using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

/// <summary>
/// Mutable per-mount animation clock; a null Playback means none has been assigned.
/// </summary>
public sealed partial class MorphBallEyeMountState
{
    /// <summary>
    /// Runtime clock through the mount's ordered animation.
    /// </summary>
    internal AnimationPlayback<MorphBallEyeSegment> Playback { get; set; }
}

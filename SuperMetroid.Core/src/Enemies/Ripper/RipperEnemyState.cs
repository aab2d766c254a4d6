using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Ripper;

/// <summary>
/// State shared by all Ripper variants: the animation playback plus heading.
/// </summary>
public sealed partial class RipperEnemyState
{
    /// <summary>
    /// Replaced whole on every heading change, and advanced between changes by
    /// AdvanceRipperTypedAnimation.
    /// </summary>
    internal AnimationPlayback<RipperSegment> Playback { get; set; }

    /// <summary>Current flight direction.</summary>
    public HorizontalDirection Heading { get; internal set; }
}

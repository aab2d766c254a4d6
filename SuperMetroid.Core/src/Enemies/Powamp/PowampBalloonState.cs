using System.Text.Json;

using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>
///     Runtime state for a Powamp balloon capsule.
/// </summary>
public sealed partial class PowampBalloonState : IStateGraphNode
{
    /// <summary>
    ///     Inflation animation playback.
    /// </summary>
    internal AnimationPlayback<PowampBalloonSegment> Playback { get; set; }

    /// <summary>
    ///     Current balloon inflation.
    /// </summary>
    public PowampBalloonInflation Inflation { get; internal set; }

    /// <summary>
    ///     Room-local spawn position.
    /// </summary>
    public Position16<RoomPixels> Spawn { get; internal set; }

    /// <summary>
    ///     Contact state observed during this frame.
    /// </summary>
    internal PowampContact Contact { get; set; }
}

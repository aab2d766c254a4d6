/*
 * Holds one echo's animation playback, its lifetime countdown (which starts ended) and its
 * odd-frame visibility flag.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Animals;

public sealed partial class DachoraEchoState()
{
    internal AnimationPlayback<DachoraSegment> Playback { get; set; }
    public UpdateCountdown Lifetime { get; internal set; } = UpdateCountdown.Ended();
    internal bool ShowsOnOddFrames { get; set; }
}

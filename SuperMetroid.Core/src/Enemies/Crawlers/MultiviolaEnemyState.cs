/*
 * Holds the mutable state of one enemy, its animation playback and current heading, which
 * MultiviolaBehavior rewrites every frame.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers
{
    public sealed partial class MultiviolaEnemyState
    {
        internal AnimationPlayback<MultiviolaSegment> Playback { get; set; } = default!;
        public TrigonometryAngle Heading { get; internal set; }
    }
}

/*
 * Holds an Atomic enemy's animation playback, which is replaced as the animation advances.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Atomic
{
    public sealed partial class AtomicEnemyState
    {
        internal AnimationPlayback<AtomicSegment> Playback { get; set; }
    }
}

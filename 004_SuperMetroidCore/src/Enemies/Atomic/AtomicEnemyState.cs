using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Atomic
{
    public sealed class AtomicEnemyState
    {
        /// <summary>
        /// Replaced through the setter each time the animation advances.
        /// </summary>
        internal AnimationPlayback<AtomicSegment> Playback { get; set; }
    }
}

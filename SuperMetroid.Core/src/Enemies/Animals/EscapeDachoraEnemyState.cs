using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>Per‑entity Escape Dachora indexed animation state.</summary>
public sealed partial class EscapeDachoraEnemyState
{
    /// <summary>
    /// Per-entity playback position; the setter allows replacing the whole value.
    /// </summary>
    internal AnimationPlayback<EscapeDachoraSegment> Playback { get; set; }
}

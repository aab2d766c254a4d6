using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.FuneNamihe;

/// <summary>
/// Non-generic anchor carrying the standing attack's shared <see cref="AnimationPlayback{TSegment}"/> state; the
/// per-segment attack types differ only in their segment/cue types, spit rule, cadence policy, and loop constructor.
/// </summary>
public abstract partial class FuneNamiheEnemyState
{
    /// <summary>
    /// Private protected means only derived types in this assembly can subclass.
    /// </summary>
    private protected FuneNamiheEnemyState() { }

    /// <summary>
    /// Null-forgiving only silences the compiler, so Playback must be assigned before anything
    /// reads it.
    /// </summary>
    internal AnimationPlayback<FuneNamiheSegment> Playback { get; set; }
    internal abstract bool IsSpitting { get; }
    internal abstract int MouthDrop { get; }
    internal abstract RoomEnemyProjectileKind Fireball { get; }
    internal abstract FuneNamiheSegment Animation(HorizontalDirection facing);

    internal abstract void FinishSpit();
}

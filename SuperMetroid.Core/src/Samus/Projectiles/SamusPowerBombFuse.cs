using System.Collections.Frozen;
using System.IO;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The projectile-active fuse's data: its fast animation timer and the
/// counterpart of each fuse pose in the fast animation.
/// </summary>
public static partial class SamusPowerBombFuseData
{
    /// <summary>
    /// The fast routine's own $0FE8, set on both overlay rows; the visible
    /// gameplay routines never reset it.
    /// </summary>
    public const int FastAnimationTimer = 15;

    /// <summary>
    /// Each Power Bomb and Bomb fuse pose's counterpart in the fast animation.
    /// </summary>
    internal static readonly System.Collections.Frozen.FrozenDictionary<SamusProjectileSegmentBeat, SamusProjectileSegmentBeat> FastCounterparts =
        new System.Collections.Generic.Dictionary<SamusProjectileSegmentBeat, SamusProjectileSegmentBeat>
        {
            [new(SamusProjectileSegment.PowerBomb, 0)] = new(SamusProjectileSegment.FastPowerBomb, 0),
            [new(SamusProjectileSegment.PowerBomb, 1)] = new(SamusProjectileSegment.FastPowerBomb, 1),
            [new(SamusProjectileSegment.PowerBomb, 2)] = new(SamusProjectileSegment.FastPowerBomb, 2),
            [new(SamusProjectileSegment.PowerBomb, 3)] = new(SamusProjectileSegment.FastPowerBomb, 3),

            [new(SamusProjectileSegment.Bomb, 1)] = new(SamusProjectileSegment.FastBomb, 0),
            [new(SamusProjectileSegment.Bomb, 2)] = new(SamusProjectileSegment.FastBomb, 1),
            [new(SamusProjectileSegment.Bomb, 3)] = new(SamusProjectileSegment.FastBomb, 2),
            [new(SamusProjectileSegment.Bomb, 4)] = new(SamusProjectileSegment.FastBomb, 3),
        }.ToFrozenDictionary();
}

/// <summary>
/// The projectile-active fuse's published behavior, as Samus's maintenance
/// loop needs it: advancing that fuse, and being switched to its fast
/// animation once this bomb is the screen's last shot.
/// </summary>
public static partial class SamusPowerBombFuse
{
    /// <summary>
    /// One frame of this fuse's gameplay.
    /// </summary>
    public static PowerBombFuseStep Step(UpdateCountdown fuse, bool explosionArmed)
    {
        Ensure.NotNull(fuse);
        // An ended fuse counts nothing and reports no decrement; its last flag is true only while
        // the explosion is not armed.
        if (fuse.IsOver)
        {
            return new PowerBombFuseStep(0, false, false, !explosionArmed);
        }

        // When Count() returns true, this frame reports zero left and a decremented timer, and no
        // fast-tail frame.
        if (fuse.Count())
            return new PowerBombFuseStep(0, false, true, false);

        // The fast-tail flag is set only on the frame exactly 15 updates remain, the same value as
        // FastAnimationTimer.
        return new PowerBombFuseStep(fuse.UpdatesLeft, fuse.UpdatesLeft == SamusPowerBombFuseData.FastAnimationTimer, false, false);
    }

    /// <summary>
    /// Switches the live fuse animation to the fast counterpart of its
    /// current pose, continuing from there.
    /// </summary>
    internal static void SwitchToFastAnimation(AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue> live)
    {
        Ensure.NotNull(live);
        var pose = SamusProjectilePlayback.BeatOf(live.Playback);
        // Only Power Bomb poses 0–3 and Bomb poses 1–4 have counterparts. Bomb pose n maps to
        // FastBomb pose n−1, e.g. Bomb 4 to FastBomb 3. Any other pose, such as Bomb 0, throws.
        if (!SamusPowerBombFuseData.FastCounterparts.TryGetValue(pose, out var fastPose))
            throw new InvalidDataException($"{pose} has no fast-animation counterpart.");
        // The fast pose keeps the slow pose's position in its cycle, so the switch continues the
        // animation rather than restarting it.
        live.GoOnFrom(SamusProjectilePlayback.PlaybackAt(fastPose));
    }
}

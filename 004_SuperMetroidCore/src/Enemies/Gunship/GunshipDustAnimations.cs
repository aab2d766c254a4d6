using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Gunship;

/// <summary>
/// The cloud productions and their two ways of reaching deletion.
/// </summary>
internal static partial class GunshipDustAnimations
{
    /// <summary>
    /// The authored cloud segments.
    /// </summary>
    internal static UnpausedAnimationSegments<GunshipDustSegment, EnemyProjectileFrameId, GunshipDustCue> Segments { get; } = UnpausedAnimationSegments.Define(
        Once(GunshipDustSegment.LeftOuter),
        Once(GunshipDustSegment.LeftMiddle),
        Once(GunshipDustSegment.LeftInner),
        Once(GunshipDustSegment.RightOuter),
        Once(GunshipDustSegment.RightMiddle),
        Once(GunshipDustSegment.RightInner));

    /// <summary>
    /// Every declaration's isolated entry phase.
    /// </summary>
    internal static IReadOnlyDictionary<GunshipDustSegment, Animation<GunshipDustSegment>> StartingAt { get; }
        = System.Linq.Enumerable.ToDictionary(Segments.Declarations, segment => segment, segment => Once(segment));

    /// <summary>
    /// The private entry phase for <paramref name="segment"/>.
    /// </summary>
    internal static Animation<GunshipDustSegment> StartingWith(GunshipDustSegment segment) => StartingAt[segment];

    private static Animation<GunshipDustSegment> Once(GunshipDustSegment segment) => new Animation<GunshipDustSegment>([Segments.Whole(segment)], AnimationEnd.Holds);

    private static AnimationBeat<EnemyProjectileFrameId, GunshipDustCue>.Unpaused[] Cloud(
        int firstUpdates,
        int secondUpdates,
        int thirdUpdates,
        params ReadOnlySpan<EnemyProjectileFrameId> poses) =>
        [
            .. AnimationBeats<EnemyProjectileFrameId, GunshipDustCue>.Steady(firstUpdates, poses[..2]),
            .. AnimationBeats<EnemyProjectileFrameId, GunshipDustCue>.Steady(secondUpdates, poses[2..4]),
            .. AnimationBeats<EnemyProjectileFrameId, GunshipDustCue>.Steady(thirdUpdates, poses[4..]),
            Cue(GunshipDustCue.Delete)
        ];

    private static AnimationBeat<EnemyProjectileFrameId, GunshipDustCue>.Unpaused[] OuterCloud(
        EnemyProjectileFrameId puff,
        EnemyProjectileFrameId billowing,
        EnemyProjectileFrameId spreading,
        EnemyProjectileFrameId drifting,
        EnemyProjectileFrameId thinning,
        EnemyProjectileFrameId fading,
        EnemyProjectileFrameId faint) =>
        [
            Show(puff, 11),
            Show(billowing, 11),
            Show(spreading, 12),
            Show(drifting, 12),
            Show(thinning, 13),
            Show(fading, 13),
            Show(faint, 13),
            Cue(GunshipDustCue.Delete)
        ];

    private static AnimationBeat<EnemyProjectileFrameId, GunshipDustCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration) => new AnimationBeat<EnemyProjectileFrameId, GunshipDustCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyProjectileFrameId, GunshipDustCue>.Unpaused Cue(GunshipDustCue cue) => new AnimationBeat<EnemyProjectileFrameId, GunshipDustCue>.Event(cue);
}

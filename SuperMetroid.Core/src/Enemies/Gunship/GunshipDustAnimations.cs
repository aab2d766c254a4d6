using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Gunship;

/// <summary>
/// The dust clouds the gunship raises on liftoff: each thins from a dense cloud to a single puff
/// and is deleted. Clouds further out from the ship thin more slowly.
/// </summary>
internal static partial class GunshipDustAnimations
{
    internal static UnpausedAnimationSegments<GunshipDustSegment, EnemyProjectileFrameId, GunshipDustCue> Segments { get; } = new(
        new Dictionary<GunshipDustSegment, AnimationBeat<EnemyProjectileFrameId, GunshipDustCue>.Unpaused[]>
        {
            [GunshipDustSegment.RightInner] = Cloud(8),
            [GunshipDustSegment.RightMiddle] = Cloud(10),
            [GunshipDustSegment.RightOuter] = Cloud(12),
            [GunshipDustSegment.LeftInner] = Cloud(8),
            [GunshipDustSegment.LeftMiddle] = Cloud(10),
            [GunshipDustSegment.LeftOuter] = Cloud(12)
        });

    /// <summary>Each cloud plays once; its last beat deletes it.</summary>
    internal static IReadOnlyDictionary<GunshipDustSegment, Animation<GunshipDustSegment>> StartingAt { get; } =
        Enum.GetValues<GunshipDustSegment>().ToDictionary(
            segment => segment,
            segment => new Animation<GunshipDustSegment>([Segments.Whole(segment)], AnimationEnd.Holds));

    internal static Animation<GunshipDustSegment> StartingWith(GunshipDustSegment segment) => StartingAt[segment];

    /// <summary>Four thinning poses of <paramref name="poseUpdates"/> each, then deletion.</summary>
    private static AnimationBeat<EnemyProjectileFrameId, GunshipDustCue>.Unpaused[] Cloud(int poseUpdates) =>
    [
        Show(EnemyProjectileFrameId.ChozoDustCloudsDense, poseUpdates),
        Show(EnemyProjectileFrameId.ChozoDustPuffTrio, poseUpdates),
        Show(EnemyProjectileFrameId.ChozoDustPuffPair, poseUpdates),
        Show(EnemyProjectileFrameId.ChozoDustPuff, poseUpdates),
        Cue(GunshipDustCue.Delete)
    ];

    private static AnimationBeat<EnemyProjectileFrameId, GunshipDustCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration) =>
        new AnimationBeat<EnemyProjectileFrameId, GunshipDustCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyProjectileFrameId, GunshipDustCue>.Unpaused Cue(GunshipDustCue cue) =>
        new AnimationBeat<EnemyProjectileFrameId, GunshipDustCue>.Event(cue);
}

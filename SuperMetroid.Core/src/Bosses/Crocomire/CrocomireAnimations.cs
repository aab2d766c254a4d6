/*
 * Defines Crocomire's tongue and projectile animations as fixed tables. Each segment key maps to
 * an ordered array of beats, and a second dictionary wraps each segment into a starting animation
 * that either loops or holds at its end. Callers choose one through TongueStartingWith or
 * ProjectileStartingWith, which only index those dictionaries. Static initializers run top to
 * bottom, so each beat table must be declared above the starting-animation dictionary that reads
 * it, or that dictionary would see null.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Crocomire;

internal static partial class CrocomireAnimations
{
    /// <summary>
    /// The five shot flare frames, in play order. This is declared above ProjectileSegments because
    /// the Shot segment passes it, with the argument 4, to FlareBurst.Steady while that table is
    /// being built.
    /// </summary>
    private static FlareBurst ShotBurst { get; } = new(
        EnemyProjectileFrameId.CrocomireShotSpark,
        EnemyProjectileFrameId.CrocomireShotFlareBall,
        EnemyProjectileFrameId.CrocomireShotFlareRingCored,
        EnemyProjectileFrameId.CrocomireShotFlareRing,
        EnemyProjectileFrameId.CrocomireShotFlareRingFading);

    /// <summary>
    /// Fight tongue frames in play order. Each becomes a beat of duration 5, so one loop of four
    /// frames totals 4 × 5 = 20.
    /// </summary>
    private static readonly EnemyFrameId[] FightTongueFrames =
    [
        EnemyFrameId.CrocomireTongueCurlingDown,
        EnemyFrameId.CrocomireTongueFlatRaised,
        EnemyFrameId.CrocomireTongueCurlingUp,
        EnemyFrameId.CrocomireTongueFlat,
    ];

    /// <summary>
    /// Frames for the Melting segment, played in this order at duration 5 each, so one pass totals
    /// 5 × 5 = 25.
    /// </summary>
    private static readonly EnemyFrameId[] MeltingTongueFrames =
    [
        EnemyFrameId.CrocomireArmAloneBent, EnemyFrameId.CrocomireArmAloneRaised,
        EnemyFrameId.CrocomireArmAloneOutstretched,
        EnemyFrameId.CrocomireArmAloneLowering,
        EnemyFrameId.CrocomireArmAloneReturning,
    ];

    /// <summary>
    /// Beat table for each tongue segment. Hidden has no beats, so nothing is drawn while it plays.
    /// </summary>
    internal static AnimationSegments<CrocomireTongueSegment, EnemyFrameId,
        NoAnimationCue> TongueSegments { get; } =
        new(new Dictionary<CrocomireTongueSegment,
            AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
        {
            [CrocomireTongueSegment.Fight] = FightTongueFrames
                .Select(frame => TongueFrame(frame, 5)).ToArray(),
            [CrocomireTongueSegment.Hidden] = [],
            [CrocomireTongueSegment.Melting] = MeltingTongueFrames
                .Select(frame => TongueFrame(frame, 5)).ToArray(),
        });

    /// <summary>
    /// Fight and Melting loop over their whole segment. Hidden is an animation with no segments
    /// that holds, so it stays empty rather than restarting.
    /// </summary>
    internal static IReadOnlyDictionary<CrocomireTongueSegment,
        Animation<CrocomireTongueSegment>> TongueStartingAt { get; } =
        new Dictionary<CrocomireTongueSegment,
            Animation<CrocomireTongueSegment>>
        {
            [CrocomireTongueSegment.Fight] = Animation<CrocomireTongueSegment>
                .Looping(
                    [TongueSegments.Whole(CrocomireTongueSegment.Fight)]),
            [CrocomireTongueSegment.Hidden] = new([], AnimationEnd.Holds),
            [CrocomireTongueSegment.Melting] = Animation<CrocomireTongueSegment>
                .Looping(
                    [TongueSegments.Whole(CrocomireTongueSegment.Melting)]),
        };

    /// <summary>
    /// A direct lookup. A segment absent from TongueStartingAt throws KeyNotFoundException, and
    /// every call for the same segment returns the same shared instance.
    /// </summary>
    internal static Animation<CrocomireTongueSegment>
        TongueStartingWith(CrocomireTongueSegment segment) =>
        TongueStartingAt[segment];

    /// <summary>
    /// The tongue beats carry no cues, which is why the cue type is NoAnimationCue.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> TongueFrame(
        EnemyFrameId frame,
        int duration) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);

    /// <summary>
    /// Projectile beats, all typed as Unpaused. Mouth grows from small to largest and shrinks back
    /// through large and medium without repeating either end, so a loop of six beats at duration 3
    /// lasts 18 before restarting at small. Each fragment segment is a single held frame. Shot
    /// plays its flare, then raises SpawnDrops, then Delete, in that order.
    /// </summary>
    internal static UnpausedAnimationSegments<CrocomireProjectileSegment,
        EnemyProjectileFrameId, CrocomireProjectileCue> ProjectileSegments { get; } =
        new(new Dictionary<CrocomireProjectileSegment,
            AnimationBeat<EnemyProjectileFrameId, CrocomireProjectileCue>.Unpaused[]>
        {
            [CrocomireProjectileSegment.Mouth] =
            [
                ProjectileFrame(
                    EnemyProjectileFrameId.CrocomireMouthBallSmall, 3),
                ProjectileFrame(
                    EnemyProjectileFrameId.CrocomireMouthBallMedium, 3),
                ProjectileFrame(
                    EnemyProjectileFrameId.CrocomireMouthBallLarge, 3),
                ProjectileFrame(
                    EnemyProjectileFrameId.CrocomireMouthBallLargest, 3),
                ProjectileFrame(
                    EnemyProjectileFrameId.CrocomireMouthBallLarge, 3),
                ProjectileFrame(
                    EnemyProjectileFrameId.CrocomireMouthBallMedium, 3),
            ],
            [CrocomireProjectileSegment.BridgeFragment] =
            [
                new AnimationBeat<EnemyProjectileFrameId,
                    CrocomireProjectileCue>.HeldFrame(
                    EnemyProjectileFrameId.CrocomireBridgeFragment),
            ],
            [CrocomireProjectileSegment.SpikeWallPiece] =
            [
                new AnimationBeat<EnemyProjectileFrameId,
                    CrocomireProjectileCue>.HeldFrame(
                    EnemyProjectileFrameId.CrocomireSpikeWallPiece),
            ],
            [CrocomireProjectileSegment.Shot] =
            [
                ..FlareBurst.Steady<CrocomireProjectileCue>(ShotBurst, 4),
                new AnimationBeat<EnemyProjectileFrameId,
                    CrocomireProjectileCue>.Event(
                    CrocomireProjectileCue.SpawnDrops),
                new AnimationBeat<EnemyProjectileFrameId,
                    CrocomireProjectileCue>.Event(CrocomireProjectileCue.Delete),
            ],
        });

    /// <summary>
    /// Only Mouth loops. The other three hold at their end, so the fragments keep their one frame
    /// and Shot's closing events are not replayed by a loop.
    /// </summary>
    internal static IReadOnlyDictionary<CrocomireProjectileSegment,
        Animation<CrocomireProjectileSegment>> ProjectileStartingAt { get; } =
        new Dictionary<CrocomireProjectileSegment,
            Animation<CrocomireProjectileSegment>>
        {
            [CrocomireProjectileSegment.Mouth] = Animation<
                    CrocomireProjectileSegment>
                .Looping([ProjectileSegments.Whole(
                    CrocomireProjectileSegment.Mouth)]),
            [CrocomireProjectileSegment.BridgeFragment] = new(
                [ProjectileSegments.Whole(
                    CrocomireProjectileSegment.BridgeFragment)],
                AnimationEnd.Holds),
            [CrocomireProjectileSegment.SpikeWallPiece] = new(
                [ProjectileSegments.Whole(
                    CrocomireProjectileSegment.SpikeWallPiece)],
                AnimationEnd.Holds),
            [CrocomireProjectileSegment.Shot] = new(
                [ProjectileSegments.Whole(CrocomireProjectileSegment.Shot)],
                AnimationEnd.Holds),
        };

    /// <summary>
    /// Same lookup rule as TongueStartingWith. A missing segment throws, and the returned instances
    /// are shared.
    /// </summary>
    internal static Animation<CrocomireProjectileSegment>
        ProjectileStartingWith(CrocomireProjectileSegment segment) =>
        ProjectileStartingAt[segment];

    /// <summary>
    /// Returns a Frame typed as Unpaused so it fits the arrays in ProjectileSegments.
    /// </summary>
    private static AnimationBeat<
            EnemyProjectileFrameId, CrocomireProjectileCue>.Unpaused ProjectileFrame(
        EnemyProjectileFrameId frame,
        int duration) =>
        new AnimationBeat<EnemyProjectileFrameId,
            CrocomireProjectileCue>.Frame(frame, duration);
}

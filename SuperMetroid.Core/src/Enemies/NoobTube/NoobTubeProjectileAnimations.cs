/*
 * Builds the projectile's animation data as static tables: named segments of timed frames and
 * motion cues, then whole animations that chain those segments. Segments holds the beats, and
 * StartingAt and ShardAnimations refer to them by key through Whole and Repeated. Static property
 * initializers run in the order they are written, so Segments must stay above both of them and
 * above anything ShardFlight is called from. The room-side projectile plays a chosen animation and
 * reacts to its cues. ShownFrames lists every frame id the tables can display.
 */
namespace SuperMetroid.Core.Enemies.NoobTube;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Noob Tube's authored projectile animation tables. These tables record the
/// crack, shard and bubble presentation, visibility cues, and timing segments;
/// the room-side projectile owns the live motion that consumes them.
/// </summary>
[StateGraph]
internal static partial class NoobTubeProjectileAnimations
{
    /// <summary>Phase 0 assembles authored elementary segments; the fallen segment is the independent repeated crack-panel sequence.</summary>
    private const int CrackFallenPlays = 6;
    /// <summary>
    /// Number of plays of a shard's flicker segment before its fall cues fire. Each play is one
    /// frame of duration 1, so the flight lasts 32 units.
    /// </summary>
    private const int FlightFlickers = 32;
    /// <summary>
    /// Number of plays of the same flicker segment after the fall starts, before deletion. Together
    /// with the flight, a shard shows 32 + 272 = 304 flicker frames.
    /// </summary>
    private const int FallFlickers = 272;

    /// <summary>
    /// The position of each cue among the frames sets when motion changes relative to the picture.
    /// In Crack, the crack frames take 12+10+8+6+6+6 = 48 units before StartCrackFlicker, the shard
    /// frames take 5×1+2+3+6+9+8 = 33 before StartCrackFall, and then 18 frames of 7 (126) and
    /// ComingToRest (16) follow. In ReleasedAirBubble, AssignBubbleFallingAngle comes before
    /// StartBubbleFall, so the fall starts with its angle already set. ShardUpFlicker is the only
    /// flicker segment that uses FlickerHidden and a frame with no mirror.
    /// </summary>
    internal static UnpausedAnimationSegments<NoobTubeProjectileSegment, NoobTubeProjectileFrame, NoobTubeProjectileCue> Segments { get; } =
        new(new Dictionary<NoobTubeProjectileSegment, AnimationBeat<NoobTubeProjectileFrame, NoobTubeProjectileCue>.Unpaused[]>
        {
            [NoobTubeProjectileSegment.Crack] =
            [
                Show(EnemyProjectileFrameId.NoobTubeCrackStarting, 12),
                Show(EnemyProjectileFrameId.NoobTubeCrackSpreading, 10),
                Show(EnemyProjectileFrameId.NoobTubeCrackWidening, 8),
                Show(EnemyProjectileFrameId.NoobTubeCrackReaching, 6),
                Show(EnemyProjectileFrameId.NoobTubeCrackSpanning, 6),
                Show(EnemyProjectileFrameId.NoobTubeCrackBranching, 6),
                Cue(new(NoobTubeProjectileCueKind.StartCrackFlicker)),
                Show(EnemyProjectileFrameId.NoobTubeShardsBursting, 1),
                Show(EnemyProjectileFrameId.NoobTubeShardsFlyingOut, 1),
                Show(EnemyProjectileFrameId.NoobTubeShardsFlyingApart, 1),
                Show(EnemyProjectileFrameId.NoobTubeShardsSpreading, 1),
                Show(EnemyProjectileFrameId.NoobTubeShardsSlowing, 1),
                Show(EnemyProjectileFrameId.NoobTubeShardsPeaking, 2),
                Show(EnemyProjectileFrameId.NoobTubeShardsTurning, 3),
                Show(EnemyProjectileFrameId.NoobTubeShardsCoasting, 6),
                Show(EnemyProjectileFrameId.NoobTubeShardsTipping, 9),
                Show(EnemyProjectileFrameId.NoobTubeShardsAtWidest, 8),
                Cue(new(NoobTubeProjectileCueKind.StartCrackFall)),
                Show(EnemyProjectileFrameId.NoobTubeShardsDipping, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsDropping, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsSinking, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsLowering, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsDescending, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsFalling, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsDrifting, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsFloating, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsWafting, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsGliding, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsSailing, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsFluttering, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsSubsiding, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsSlipping, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsSifting, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsSettling, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsSettlingLower, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsNearlySettled, 7),
                Show(EnemyProjectileFrameId.NoobTubeShardsComingToRest, 16),
            ],
            [NoobTubeProjectileSegment.CrackFallen] =
            [
                Show(EnemyProjectileFrameId.NoobTubeShardsLanded, 16),
                Show(EnemyProjectileFrameId.NoobTubeShardsComingToRest, 16),
            ],
            [NoobTubeProjectileSegment.Deletion] = [Cue(new(NoobTubeProjectileCueKind.Delete))],
            [NoobTubeProjectileSegment.ShardDownOutwardFlicker] = ReflectedFlicker(EnemyProjectileFrameId.NoobTubeShardDownOutward, EnemyProjectileFrameId.NoobTubeShardDownOutwardMirrored),
            [NoobTubeProjectileSegment.ShardFallStart] =
            [
                Cue(new(NoobTubeProjectileCueKind.AssignShardFallingAngle)),
                Cue(new(NoobTubeProjectileCueKind.StartShardFall)),
            ],
            [NoobTubeProjectileSegment.ShardUpOutwardFlicker] = ReflectedFlicker(EnemyProjectileFrameId.NoobTubeShardUpOutward, EnemyProjectileFrameId.NoobTubeShardUpOutwardMirrored),
            [NoobTubeProjectileSegment.ShardUpSteepFlicker] = ReflectedFlicker(EnemyProjectileFrameId.NoobTubeShardUpSteep, EnemyProjectileFrameId.NoobTubeShardUpSteepMirrored),
            [NoobTubeProjectileSegment.ShardUpDiagonalInnerFlicker] = ReflectedFlicker(EnemyProjectileFrameId.NoobTubeShardUpDiagonalInner, EnemyProjectileFrameId.NoobTubeShardUpDiagonalInnerMirrored),
            [NoobTubeProjectileSegment.ShardUpDiagonalOuterFlicker] = ReflectedFlicker(EnemyProjectileFrameId.NoobTubeShardUpDiagonalOuter, EnemyProjectileFrameId.NoobTubeShardUpDiagonalOuterMirrored),
            [NoobTubeProjectileSegment.ShardDownDiagonalFlicker] = ReflectedFlicker(EnemyProjectileFrameId.NoobTubeShardDownDiagonal, EnemyProjectileFrameId.NoobTubeShardDownDiagonalMirrored),
            [NoobTubeProjectileSegment.ShardDownOuterFlicker] = ReflectedFlicker(EnemyProjectileFrameId.NoobTubeShardDownOuter, EnemyProjectileFrameId.NoobTubeShardDownOuterMirrored),
            [NoobTubeProjectileSegment.ShardOutwardFlicker] = ReflectedFlicker(EnemyProjectileFrameId.NoobTubeShardOutward, EnemyProjectileFrameId.NoobTubeShardOutwardMirrored),
            [NoobTubeProjectileSegment.ShardUpFlicker] =
            [
                Cue(new(NoobTubeProjectileCueKind.FlickerHidden)),
                Flicker(EnemyProjectileFrameId.NoobTubeShardUp),
            ],
            [NoobTubeProjectileSegment.ShardDownInnerFlicker] = ReflectedFlicker(EnemyProjectileFrameId.NoobTubeShardDownInner, EnemyProjectileFrameId.NoobTubeShardDownInnerMirrored),
            [NoobTubeProjectileSegment.ReleasedAirBubble] =
            [
                Cue(new(NoobTubeProjectileCueKind.StartBubbleRise)),
                Show(EnemyProjectileFrameId.NoobTubeDustTrailForming, 2),
                Show(EnemyProjectileFrameId.NoobTubeDustTrailGrowing, 2),
                Show(EnemyProjectileFrameId.NoobTubeDustTrailLengthening, 2),
                Show(EnemyProjectileFrameId.NoobTubeDustTrailFullLength, 2),
                Cue(new(NoobTubeProjectileCueKind.AssignBubbleFallingAngle)),
                Cue(new(NoobTubeProjectileCueKind.StartBubbleFall)),
                Show(EnemyProjectileFrameId.NoobTubeDustTrailFullLength, 2),
                Show(EnemyProjectileFrameId.NoobTubeDustTrailThinning, 2),
                Show(EnemyProjectileFrameId.NoobTubeDustTrailThin, 2),
                Show(EnemyProjectileFrameId.NoobTubeDustTrailBreaking, 2),
                Show(EnemyProjectileFrameId.NoobTubeDustBubblesForming, 2),
                Show(EnemyProjectileFrameId.NoobTubeDustBubbles, 2),
                Show(EnemyProjectileFrameId.NoobTubeDustBubblesDrifting, 4),
                Show(EnemyProjectileFrameId.NoobTubeDustBubblesSparse, 4),
                Show(EnemyProjectileFrameId.NoobTubeDustBubblesBursting, 4),
                Show(EnemyProjectileFrameId.NoobTubeDustSpecks, 4),
                Show(EnemyProjectileFrameId.NoobTubeDustSpecksFaint, 4),
                Cue(new(NoobTubeProjectileCueKind.Delete)),
            ],
        });

    /// <summary>
    /// Full animations keyed by the segment they begin with, and only Crack and ReleasedAirBubble
    /// have entries; reading any other key through the indexer throws KeyNotFoundException. Crack
    /// plays once, then CrackFallen plays 6 times (6 × 32 = 192 units), then Deletion fires the
    /// Delete cue. ReleasedAirBubble needs only its own segment because that segment already ends
    /// with Delete.
    /// </summary>
    internal static IReadOnlyDictionary<NoobTubeProjectileSegment, Animation<NoobTubeProjectileSegment>> StartingAt { get; } =
        new Dictionary<NoobTubeProjectileSegment, Animation<NoobTubeProjectileSegment>>
        {
            [NoobTubeProjectileSegment.Crack] = new(
                [
                    Segments.Whole(NoobTubeProjectileSegment.Crack),
                    Segments.Repeated(NoobTubeProjectileSegment.CrackFallen, CrackFallenPlays),
                    Segments.Whole(NoobTubeProjectileSegment.Deletion),
                ],
                AnimationEnd.Holds),
            [NoobTubeProjectileSegment.ReleasedAirBubble] = new(
                [Segments.Whole(NoobTubeProjectileSegment.ReleasedAirBubble)],
                AnimationEnd.Holds),
        };

    /// <summary>
    /// One animation for each listed shard, built by ShardFlight from that shard's flicker segment.
    /// A shard added to NoobTubeShard needs an entry here before it can be looked up.
    /// </summary>
    internal static IReadOnlyDictionary<NoobTubeShard, Animation<NoobTubeProjectileSegment>> ShardAnimations { get; } =
        new Dictionary<NoobTubeShard, Animation<NoobTubeProjectileSegment>>
        {
            [NoobTubeShard.DownOutward] = ShardFlight(NoobTubeProjectileSegment.ShardDownOutwardFlicker),
            [NoobTubeShard.UpOutward] = ShardFlight(NoobTubeProjectileSegment.ShardUpOutwardFlicker),
            [NoobTubeShard.UpSteep] = ShardFlight(NoobTubeProjectileSegment.ShardUpSteepFlicker),
            [NoobTubeShard.UpDiagonalInner] = ShardFlight(NoobTubeProjectileSegment.ShardUpDiagonalInnerFlicker),
            [NoobTubeShard.UpDiagonalOuter] = ShardFlight(NoobTubeProjectileSegment.ShardUpDiagonalOuterFlicker),
            [NoobTubeShard.DownDiagonal] = ShardFlight(NoobTubeProjectileSegment.ShardDownDiagonalFlicker),
            [NoobTubeShard.DownOuter] = ShardFlight(NoobTubeProjectileSegment.ShardDownOuterFlicker),
            [NoobTubeShard.Outward] = ShardFlight(NoobTubeProjectileSegment.ShardOutwardFlicker),
            [NoobTubeShard.Up] = ShardFlight(NoobTubeProjectileSegment.ShardUpFlicker),
            [NoobTubeShard.DownInner] = ShardFlight(NoobTubeProjectileSegment.ShardDownInnerFlicker),
        };

    /// <summary>
    /// Chains a shard's whole life: flicker for FlightFlickers plays, run ShardFallStart, flicker
    /// for FallFlickers plays, then delete. The same flicker segment plays before and after the
    /// fall, so the picture does not change when the fall starts. Only the cues in ShardFallStart
    /// switch the motion, assigning the angle before starting the fall.
    /// </summary>
    private static Animation<NoobTubeProjectileSegment> ShardFlight(NoobTubeProjectileSegment flicker) =>
        new(
        [
            Segments.Repeated(flicker, FlightFlickers),
            Segments.Whole(NoobTubeProjectileSegment.ShardFallStart),
            Segments.Repeated(flicker, FallFlickers),
            Segments.Whole(NoobTubeProjectileSegment.Deletion),
        ],
            AnimationEnd.Holds);

    /// <summary>
    /// One flicker play: a FlickerReflected cue followed by a single frame that carries both the
    /// shard id and its mirrored id. Because ShardFlight repeats the whole segment, the cue fires
    /// again before every frame.
    /// </summary>
    private static AnimationBeat<NoobTubeProjectileFrame, NoobTubeProjectileCue>.Unpaused[] ReflectedFlicker(
        EnemyProjectileFrameId shard,
        EnemyProjectileFrameId mirrored) =>
    [
        Cue(new(NoobTubeProjectileCueKind.FlickerReflected)),
        Flicker(shard, mirrored),
    ];

    /// <summary>
    /// Wraps a single frame id, with no mirrored id, in a frame beat that lasts the given duration.
    /// </summary>
    private static AnimationBeat<NoobTubeProjectileFrame, NoobTubeProjectileCue>.Unpaused Show(
        EnemyProjectileFrameId frame,
        int duration) => new AnimationBeat<NoobTubeProjectileFrame, NoobTubeProjectileCue>.Frame(
            new NoobTubeProjectileFrame(frame),
            duration);

    /// <summary>
    /// Produces an event beat that carries only the cue and no frame. Where it sits in a segment's
    /// array decides when the cue fires.
    /// </summary>
    private static AnimationBeat<NoobTubeProjectileFrame, NoobTubeProjectileCue>.Unpaused Cue(
        NoobTubeProjectileCue cue) =>
        new AnimationBeat<NoobTubeProjectileFrame, NoobTubeProjectileCue>.Event(cue);

    /// <summary>
    /// Frame beat holding both ids with a fixed duration of 1, so the repeat count alone sets how
    /// long a flicker lasts.
    /// </summary>
    private static AnimationBeat<NoobTubeProjectileFrame, NoobTubeProjectileCue>.Unpaused Flicker(
        EnemyProjectileFrameId shard,
        EnemyProjectileFrameId mirrored) =>
        new AnimationBeat<NoobTubeProjectileFrame, NoobTubeProjectileCue>.Frame(
            new NoobTubeProjectileFrame(shard, mirrored),
            1);

    /// <summary>
    /// Single-id variant with the same fixed duration of 1. In these tables only ShardUpFlicker
    /// uses it.
    /// </summary>
    private static AnimationBeat<NoobTubeProjectileFrame, NoobTubeProjectileCue>.Unpaused Flicker(
        EnemyProjectileFrameId shard) =>
        new AnimationBeat<NoobTubeProjectileFrame, NoobTubeProjectileCue>.Frame(
            new NoobTubeProjectileFrame(shard),
            1);

    /// <summary>
    /// Flattens every frame in Segments, yielding the shown id and, when Mirrored is set, the
    /// mirrored id as well. Distinct drops ids that appear more than once, such as ComingToRest and
    /// DustTrailFullLength. As an expression-bodied property, it builds a new query each time it is
    /// read.
    /// </summary>
    internal static IEnumerable<EnemyProjectileFrameId> ShownFrames =>
        Segments.Frames.SelectMany(frame => frame.Mirrored is { } mirrored
            ? new[] { frame.Shown, mirrored }
            : new[] { frame.Shown }).Distinct();
}

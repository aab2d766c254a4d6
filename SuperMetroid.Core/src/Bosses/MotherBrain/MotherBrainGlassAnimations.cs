/*
 * Builds the beat timelines for Mother Brain's glass shard and sparkle projectiles, the starting
 * animation for each segment, and the table that turns a shard's travel angle into a flight
 * segment. Segments holds the raw beats, assembled through HalfSpin and Show. StartingAt wraps
 * each segment whole, either looping or holding; Sparkle is the only holding segment.
 * ShardAnimations supplies the segment a shard starts with. StartingAt reads Segments and
 * HoldingSegments while static fields initialize, so both must already be set when it runs.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Glass shard and sparkle animations. Shards loop a full spin for their flight
/// direction (<see cref="ShardAnimations"/> picks the direction from the travel angle).
/// Sparkles play once, hold, and raise <see cref="MotherBrainGlassCue.Delete"/>.
/// </summary>
internal static partial class MotherBrainGlassAnimations
{
    /// <summary>
    /// Each of the eight shard directions gets eight frames from two HalfSpin calls: angles 0 to
    /// 135 and then 180 to 315. Each half lasts 4+3+2+3 = 12 duration units, so one full turn is 24
    /// units before the loop restarts. Sparkle shows four frames for 6+8+6+8 = 28 units. It then
    /// ends in an Event beat carrying the Delete cue, which is the only cue raised anywhere here. A
    /// new MotherBrainGlassSegment value needs an entry in this dictionary, because StartingAt
    /// calls Segments.Whole for every enum value.
    /// </summary>
    internal static UnpausedAnimationSegments<
            MotherBrainGlassSegment,
            EnemyProjectileFrameId,
            MotherBrainGlassCue
        >
        Segments { get; } =
        new(
            new Dictionary<
                MotherBrainGlassSegment,
                AnimationBeat<EnemyProjectileFrameId, MotherBrainGlassCue>.Unpaused[]
            >
            {
                [MotherBrainGlassSegment.ShardFlyingUp] = [
                    ..HalfSpin(
                        MotherBrainGlassShardUpTurned0,
                        MotherBrainGlassShardUpTurned45,
                        MotherBrainGlassShardUpTurned90,
                        MotherBrainGlassShardUpTurned135
                    ),
                    ..HalfSpin(
                        MotherBrainGlassShardUpTurned180,
                        MotherBrainGlassShardUpTurned225,
                        MotherBrainGlassShardUpTurned270,
                        MotherBrainGlassShardUpTurned315
                    ),
                ],
                [MotherBrainGlassSegment.ShardFlyingUpRight] = [
                    ..HalfSpin(
                        MotherBrainGlassShardUpRightTurned0,
                        MotherBrainGlassShardUpRightTurned45,
                        MotherBrainGlassShardUpRightTurned90,
                        MotherBrainGlassShardUpRightTurned135
                    ),
                    ..HalfSpin(
                        MotherBrainGlassShardUpRightTurned180,
                        MotherBrainGlassShardUpRightTurned225,
                        MotherBrainGlassShardUpRightTurned270,
                        MotherBrainGlassShardUpRightTurned315
                    ),
                ],
                [MotherBrainGlassSegment.ShardFlyingRight] = [
                    ..HalfSpin(
                        MotherBrainGlassShardRightTurned0,
                        MotherBrainGlassShardRightTurned45,
                        MotherBrainGlassShardRightTurned90,
                        MotherBrainGlassShardRightTurned135
                    ),
                    ..HalfSpin(
                        MotherBrainGlassShardRightTurned180,
                        MotherBrainGlassShardRightTurned225,
                        MotherBrainGlassShardRightTurned270,
                        MotherBrainGlassShardRightTurned315
                    ),
                ],
                [MotherBrainGlassSegment.ShardFlyingDownRight] = [
                    ..HalfSpin(
                        MotherBrainGlassShardDownRightTurned0,
                        MotherBrainGlassShardDownRightTurned45,
                        MotherBrainGlassShardDownRightTurned90,
                        MotherBrainGlassShardDownRightTurned135
                    ),
                    ..HalfSpin(
                        MotherBrainGlassShardDownRightTurned180,
                        MotherBrainGlassShardDownRightTurned225,
                        MotherBrainGlassShardDownRightTurned270,
                        MotherBrainGlassShardDownRightTurned315
                    ),
                ],
                [MotherBrainGlassSegment.ShardFlyingDown] = [
                    ..HalfSpin(
                        MotherBrainGlassShardDownTurned0,
                        MotherBrainGlassShardDownTurned45,
                        MotherBrainGlassShardDownTurned90,
                        MotherBrainGlassShardDownTurned135
                    ),
                    ..HalfSpin(
                        MotherBrainGlassShardDownTurned180,
                        MotherBrainGlassShardDownTurned225,
                        MotherBrainGlassShardDownTurned270,
                        MotherBrainGlassShardDownTurned315
                    ),
                ],
                [MotherBrainGlassSegment.ShardFlyingDownLeft] = [
                    ..HalfSpin(
                        MotherBrainGlassShardDownLeftTurned0,
                        MotherBrainGlassShardDownLeftTurned45,
                        MotherBrainGlassShardDownLeftTurned90,
                        MotherBrainGlassShardDownLeftTurned135
                    ),
                    ..HalfSpin(
                        MotherBrainGlassShardDownLeftTurned180,
                        MotherBrainGlassShardDownLeftTurned225,
                        MotherBrainGlassShardDownLeftTurned270,
                        MotherBrainGlassShardDownLeftTurned315
                    ),
                ],
                [MotherBrainGlassSegment.ShardFlyingLeft] = [
                    ..HalfSpin(
                        MotherBrainGlassShardLeftTurned0,
                        MotherBrainGlassShardLeftTurned45,
                        MotherBrainGlassShardLeftTurned90,
                        MotherBrainGlassShardLeftTurned135
                    ),
                    ..HalfSpin(
                        MotherBrainGlassShardLeftTurned180,
                        MotherBrainGlassShardLeftTurned225,
                        MotherBrainGlassShardLeftTurned270,
                        MotherBrainGlassShardLeftTurned315
                    ),
                ],
                [MotherBrainGlassSegment.ShardFlyingUpLeft] = [
                    ..HalfSpin(
                        MotherBrainGlassShardUpLeftTurned0,
                        MotherBrainGlassShardUpLeftTurned45,
                        MotherBrainGlassShardUpLeftTurned90,
                        MotherBrainGlassShardUpLeftTurned135
                    ),
                    ..HalfSpin(
                        MotherBrainGlassShardUpLeftTurned180,
                        MotherBrainGlassShardUpLeftTurned225,
                        MotherBrainGlassShardUpLeftTurned270,
                        MotherBrainGlassShardUpLeftTurned315
                    ),
                ],
                [MotherBrainGlassSegment.Sparkle] = [
                    Show(MotherBrainGlassSparkleCross, 6),
                    Show(MotherBrainGlassSparkleCrossSmall, 8),
                    Show(MotherBrainGlassSparkleDiagonal, 6),
                    Show(MotherBrainGlassSparkleDiagonalFaint, 8),
                    new AnimationBeat<EnemyProjectileFrameId, MotherBrainGlassCue>.Event(
                        MotherBrainGlassCue.Delete
                    ),
                ],
            }
        );

    /// <summary>
    /// Listing a segment here makes StartingAt give it AnimationEnd.Holds instead of Looping.
    /// Sparkle needs this so it stops on its final beat, the Delete event, rather than starting
    /// over. This field must stay above StartingAt in this file. Static initializers run in textual
    /// order, so if StartingAt ran first this array would still be null and the Contains call would
    /// throw during type initialization. The class is partial, so moving either field into another
    /// part leaves their relative order undefined.
    /// </summary>
    private static readonly MotherBrainGlassSegment[] HoldingSegments =
    {
        MotherBrainGlassSegment.Sparkle,
    };

    // Segments in HoldingSegments play once and hold; all others loop.
    internal static IReadOnlyDictionary<MotherBrainGlassSegment, Animation<MotherBrainGlassSegment>> StartingAt { get; } =
        Enum.GetValues<MotherBrainGlassSegment>().ToDictionary(
            segment => segment,
            segment => HoldingSegments.Contains(segment)
                ? new Animation<MotherBrainGlassSegment>([Segments.Whole(segment)], AnimationEnd.Holds)
                : Animation<MotherBrainGlassSegment>.Looping([Segments.Whole(segment)]));

    /// <summary>
    /// The shard's flight segment for each of sixteen sectors of its travel
    /// <see cref="TrigonometryAngle"/>, starting at <see cref="TrigonometryAngle.Zero"/>.
    /// </summary>
    internal static TurnArcs<MotherBrainGlassSegment> ShardAnimations { get; } =
        new(
            TrigonometryAngle.Zero,
            [
                MotherBrainGlassSegment.ShardFlyingUp,
                MotherBrainGlassSegment.ShardFlyingUpRight,
                MotherBrainGlassSegment.ShardFlyingUpRight,
                MotherBrainGlassSegment.ShardFlyingRight,
                MotherBrainGlassSegment.ShardFlyingRight,
                MotherBrainGlassSegment.ShardFlyingRight,
                MotherBrainGlassSegment.ShardFlyingDownRight,
                MotherBrainGlassSegment.ShardFlyingDownRight,
                MotherBrainGlassSegment.ShardFlyingDown,
                MotherBrainGlassSegment.ShardFlyingDownLeft,
                MotherBrainGlassSegment.ShardFlyingDownLeft,
                MotherBrainGlassSegment.ShardFlyingLeft,
                MotherBrainGlassSegment.ShardFlyingLeft,
                MotherBrainGlassSegment.ShardFlyingLeft,
                MotherBrainGlassSegment.ShardFlyingUpLeft,
                MotherBrainGlassSegment.ShardFlyingUpLeft,
            ]
        );

    /// <summary>
    /// Returns four Frame beats in a fixed order: square (4 units), turning (3), edge-on (2) and
    /// leaning (3). The edge-on view gets the shortest hold. The caller passes the four frames of
    /// one half turn. It spreads two calls back to back, so the second call's square frame (the 180
    /// frame) follows the first call's leaning frame (the 135 frame). The four parameters are
    /// positional, so swapping arguments changes which frame gets which duration. For example,
    /// putting the edge-on frame first would hold it for 4 units instead of 2.
    /// </summary>
    private static AnimationBeat<
        EnemyProjectileFrameId,
        MotherBrainGlassCue
    >.Unpaused[] HalfSpin(
        EnemyProjectileFrameId square,
        EnemyProjectileFrameId turning,
        EnemyProjectileFrameId edgeOn,
        EnemyProjectileFrameId leaning
    ) =>
        [
            Show(square, 4),
            Show(turning, 3),
            Show(edgeOn, 2),
            Show(leaning, 3),
        ];

    /// <summary>
    /// Wraps a frame ID and duration as a Frame beat typed as Unpaused. This lets it sit in the
    /// same arrays as the Event beat that Sparkle uses for its Delete cue. The frame ID and
    /// duration are passed to the Frame constructor unchanged.
    /// </summary>
    private static AnimationBeat<
        EnemyProjectileFrameId,
        MotherBrainGlassCue
    >.Unpaused Show(EnemyProjectileFrameId frame, int duration) =>
        new AnimationBeat<EnemyProjectileFrameId, MotherBrainGlassCue>.Frame(frame, duration);
}

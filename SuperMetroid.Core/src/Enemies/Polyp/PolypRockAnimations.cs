/*
 * Defines the polyp rock's single animation: a LavaRock segment that shows one held PolypRock
 * frame.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Polyp;

internal static partial class PolypRockAnimations {
    /// <summary>
    /// LavaRock is the only segment, with one beat that holds a frame. This must stay declared
    /// above StartingAt, because static initializers run in textual order and StartingAt reads it.
    /// </summary>
    internal static UnpausedAnimationSegments<
        PolypRockSegment,
        EnemyProjectileFrameId,
        EnemyProjectileCommonCue
    > Segments { get; } = new(
        new Dictionary<PolypRockSegment, AnimationBeat<
            EnemyProjectileFrameId,
            EnemyProjectileCommonCue
        >.Unpaused[]>() {
            [PolypRockSegment.LavaRock] = [Hold(EnemyProjectileFrameId.PolypRock)],
        });

    /// <summary>
    /// Plays the whole LavaRock segment once, then AnimationEnd.Holds keeps the last frame on
    /// screen.
    /// </summary>
    internal static IReadOnlyDictionary<PolypRockSegment, Animation<PolypRockSegment>> StartingAt { get; } =
        new Dictionary<PolypRockSegment, Animation<PolypRockSegment>>() {
            [PolypRockSegment.LavaRock] = new(
                [Segments.Whole(PolypRockSegment.LavaRock)],
                AnimationEnd.Holds),
        };

    /// <summary>
    /// Wraps a frame as a held beat, typed as an unpaused beat for the segment arrays.
    /// </summary>
    private static AnimationBeat<
        EnemyProjectileFrameId,
        EnemyProjectileCommonCue
    >.Unpaused Hold(EnemyProjectileFrameId frame) =>
        new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.HeldFrame(frame);
}

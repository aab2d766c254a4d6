/*
 * Holds the beat lists for the laser's two segments and the table chaining the flare into the
 * ring. StartingAt reads Segments during its own initialization, and static initializers run in
 * textual order, so Segments must stay declared above it. Only the flare has a starting entry.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.WorkRobots;

// The segment catalog behind WorkRobotLaserAnimation: the flare and ring frame strips, four ticks per frame.
internal static partial class WorkRobotLaserAnimations
{
    /// <summary>
    /// Flare: three frames at 4 ticks each, 12 ticks in all; ring: four frames, 16 ticks, with the
    /// plain ring shown twice, so flare into ring runs 28 ticks.
    /// </summary>
    internal static UnpausedAnimationSegments<WorkRobotLaserSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments { get; } =
        new(new Dictionary<WorkRobotLaserSegment, AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[]>
        {
            [WorkRobotLaserSegment.Flare] =
            [
                Show(EnemyProjectileFrameId.WorkRobotLaserFlareGlint,       4),
                Show(EnemyProjectileFrameId.WorkRobotLaserFlareGlow,        4),
                Show(EnemyProjectileFrameId.WorkRobotLaserFlareBall,        4),
            ],
            [WorkRobotLaserSegment.Ring] =
            [
                Show(EnemyProjectileFrameId.WorkRobotLaserFlareRingCored,   4),
                Show(EnemyProjectileFrameId.WorkRobotLaserFlareRing,        4),
                Show(EnemyProjectileFrameId.WorkRobotLaserFlareRingFading,  4),
                Show(EnemyProjectileFrameId.WorkRobotLaserFlareRing,        4),
            ],
        });

    // The flare runs straight on into the ring strip.
    internal static IReadOnlyDictionary<WorkRobotLaserSegment, Animation<WorkRobotLaserSegment>> StartingAt { get; }
        = new Dictionary<WorkRobotLaserSegment, Animation<WorkRobotLaserSegment>>
        {
            [WorkRobotLaserSegment.Flare] = Animation<WorkRobotLaserSegment>.LeadingInto([Segments.Whole(WorkRobotLaserSegment.Flare)], [Segments.Whole(WorkRobotLaserSegment.Ring)]),
        };

    /// <summary>
    /// Wraps a frame and its tick count as an unpaused beat so it fits the segment arrays.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration)
        => new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Frame(frame, duration);
}

/*
 * Static animation tables for the four Mother Brain top tube segments. Each segment is one held
 * enemy-projectile frame, and StartingAt wraps each segment into an animation that plays it whole
 * and then holds.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

internal static partial class MotherBrainTopTubeAnimations
{
    /// <summary>
    /// Wraps a frame as a held beat, so each segment is a single frame that stays shown.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, NoAnimationCue>.Unpaused Show(EnemyProjectileFrameId frame)
        => new AnimationBeat<EnemyProjectileFrameId, NoAnimationCue>.HeldFrame(frame);

    internal static UnpausedAnimationSegments<MotherBrainTopTubeSegment, EnemyProjectileFrameId, NoAnimationCue>
        Segments { get; } = new(new Dictionary<MotherBrainTopTubeSegment, AnimationBeat<EnemyProjectileFrameId, NoAnimationCue>.Unpaused[]>
        {
            [MotherBrainTopTubeSegment.TopRight] = [Show(EnemyProjectileFrameId.MotherBrainTopTubeTopRight)],
            [MotherBrainTopTubeSegment.TopLeft] = [Show(EnemyProjectileFrameId.MotherBrainTopTubeTopLeft)],
            [MotherBrainTopTubeSegment.TopMiddleLeft] = [Show(EnemyProjectileFrameId.MotherBrainTopTubeTopMiddleLeft)],
            [MotherBrainTopTubeSegment.TopMiddleRight] = [Show(EnemyProjectileFrameId.MotherBrainTopTubeTopMiddleRight)],
        });

    /// <summary>
    /// Built for every enum value during static initialization, and it reads Segments. Segments
    /// must therefore stay declared above it in this file so that it is initialized first.
    /// </summary>
    internal static IReadOnlyDictionary<MotherBrainTopTubeSegment, Animation<MotherBrainTopTubeSegment>>
        StartingAt { get; } = Enum.GetValues<MotherBrainTopTubeSegment>().ToDictionary(
            tube => tube,
            tube => new Animation<MotherBrainTopTubeSegment>(
                [Segments.Whole(tube)],
                AnimationEnd.Holds));
}

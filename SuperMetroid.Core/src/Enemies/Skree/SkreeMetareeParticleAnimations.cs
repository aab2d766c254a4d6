/*
 * Defines the debris particle's animation tables. Each segment is one held frame, Skree debris or
 * Metaree debris, and each starting animation plays that whole segment and then holds. StartingAt
 * is built from Segments, so Segments must be initialised first, which its earlier place among the
 * static initialisers ensures.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Skree;

internal static partial class SkreeMetareeParticleAnimations
{
    internal static UnpausedAnimationSegments<
        SkreeMetareeParticleSegment,
        EnemyProjectileFrameId,
        EnemyProjectileCommonCue> Segments { get; } = new(
        new Dictionary<
            SkreeMetareeParticleSegment,
            AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[]>
        {
            [SkreeMetareeParticleSegment.Skree] = [Hold(EnemyProjectileFrameId.SkreeDebris)],
            [SkreeMetareeParticleSegment.Metaree] = [Hold(EnemyProjectileFrameId.MetareeDebris)],
        });

    internal static IReadOnlyDictionary<
        SkreeMetareeParticleSegment,
        Animation<SkreeMetareeParticleSegment>> StartingAt { get; } =
        new Dictionary<SkreeMetareeParticleSegment, Animation<SkreeMetareeParticleSegment>>
        {
            [SkreeMetareeParticleSegment.Skree] = new(
                [Segments.Whole(SkreeMetareeParticleSegment.Skree)],
                AnimationEnd.Holds),
            [SkreeMetareeParticleSegment.Metaree] = new(
                [Segments.Whole(SkreeMetareeParticleSegment.Metaree)],
                AnimationEnd.Holds),
        };

    /// <summary>
    /// Builds the HeldFrame beat that serves as each segment's only beat.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Hold(
        EnemyProjectileFrameId frame) =>
        new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.HeldFrame(frame);
}

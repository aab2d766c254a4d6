/*
 * Builds the beat tables for the Tourian descent dust cloud. Segments maps each segment to its
 * ordered beats. Footsteps scatters, plays the puff-to-cloud frames, then deletes. The descent
 * segment returns to origin, scatters, then plays the same frames. The end segment only deletes.
 * StartingAt and TourianDescentDust chain these segments into animations that hold at their end.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>The Tourian-descent projectile-cloud runner's animation (<see cref="ChozoTourianDustAnimation"/>).</summary>
internal static partial class ChozoTourianDustAnimations
{
    /// <summary>
    /// Used both as the scatter cue's first argument and as the descent repeat count, so changing
    /// it changes both.
    /// </summary>
    private const int DescentDustPuffs = 64;

    internal static UnpausedAnimationSegments<ChozoTourianDustSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments { get; } = new(new Dictionary<ChozoTourianDustSegment, AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[]>
    {
        [ChozoTourianDustSegment.Footsteps] = [
            Cue(new EnemyProjectileCommonCue.Scatter(new(new(16, 16), new(0, 3)))),
            .. PuffToCloud,
            Cue(new EnemyProjectileCommonCue.Signal(EnemyProjectileCommonCueKind.Delete))],
        [ChozoTourianDustSegment.TourianDescentDust] = [
            Cue(new EnemyProjectileCommonCue.Signal(EnemyProjectileCommonCueKind.ReturnToOrigin)),
            Cue(new EnemyProjectileCommonCue.Scatter(new(new(DescentDustPuffs, 4), new(0, 0)))),
            .. PuffToCloud],
        [ChozoTourianDustSegment.TourianDescentDustEnd] = [
            Cue(new EnemyProjectileCommonCue.Signal(EnemyProjectileCommonCueKind.Delete))],
    });

    /// <summary>
    /// Only Footsteps has an entry here, so a lookup for any other segment finds nothing.
    /// </summary>
    internal static IReadOnlyDictionary<ChozoTourianDustSegment, Animation<ChozoTourianDustSegment>> StartingAt { get; } = new Dictionary<ChozoTourianDustSegment, Animation<ChozoTourianDustSegment>>
    {
        [ChozoTourianDustSegment.Footsteps] = new([Segments.Whole(ChozoTourianDustSegment.Footsteps)], AnimationEnd.Holds),
    };

    /// <summary>
    /// Plays the descent segment 64 times, each time returning to origin, re-scattering and running
    /// all four puff frames, before the end segment's delete cue.
    /// </summary>
    internal static Animation<ChozoTourianDustSegment> TourianDescentDust { get; } = new([Segments.Repeated(ChozoTourianDustSegment.TourianDescentDust, DescentDustPuffs), Segments.Whole(ChozoTourianDustSegment.TourianDescentDustEnd)], AnimationEnd.Holds);

    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration)
        => new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Cue(EnemyProjectileCommonCue cue)
        => new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Event(cue);

    /// <summary>
    /// Four frames of duration 2 each, 8 in all; read anew on every access.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[] PuffToCloud =>
    [
        Show(EnemyProjectileFrameId.ChozoDustPuff, 2),
        Show(EnemyProjectileFrameId.ChozoDustPuffPair, 2),
        Show(EnemyProjectileFrameId.ChozoDustPuffTrio, 2),
        Show(EnemyProjectileFrameId.ChozoDustCloudsDense, 2),
    ];
}

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.FallingSparks;

/// <summary>
/// Owns the Falling Spark authored animation: the three frames it alternates
/// among, and what plays when it strikes a surface. The hiding helpers keep
/// the flicker from restating itself as explicit alternations — see
/// <see cref="HidingUnpausedAnimationSegments{TSegment,TFrame,TCue}"/>.
/// </summary>
internal static partial class FallingSparkAnimations
{
    /// <summary>
    /// Falling shows three frames for 3 each, a loop 9 long. HitFloor runs 4 + 4 + 2 + 1 = 11
    /// before its Delete cue. FloorFlickers is a const, so reading it here, above its declaration,
    /// works; a static readonly field would still be zero at this point.
    /// </summary>
    internal static HidingUnpausedAnimationSegments<FallingSparkSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments { get; } =
        new(new Dictionary<FallingSparkSegment, IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>[]>
        {
            [FallingSparkSegment.Falling] =
            [
                Show(EnemyProjectileFrameId.FallingSparkUpright, 3),
                Show(EnemyProjectileFrameId.FallingSparkDiagonal, 3),
                Show(EnemyProjectileFrameId.FallingSparkUprightSmall, 3),
            ],
            [FallingSparkSegment.HitFloor] =
            [
                .. Flickering(EnemyProjectileFrameId.FallingSparkUpright, FloorFlickers),
                .. Flickering(EnemyProjectileFrameId.FallingSparkDiagonal, FloorFlickers),
                .. Flickering(EnemyProjectileFrameId.FallingSparkUprightSmall, 1),

                Show(EnemyProjectileFrameId.FallingSparkUprightSmall, 1),
                Cue(new EnemyProjectileCommonCue.Signal(EnemyProjectileCommonCueKind.Delete)),
            ],
        });

    /// <summary>
    /// Falling loops until replaced. HitFloor plays once and holds rather than looping, so its
    /// Delete cue is not reached again.
    /// </summary>
    internal static IReadOnlyDictionary<FallingSparkSegment, Animation<FallingSparkSegment>> StartingAt { get; } =
        new Dictionary<FallingSparkSegment, Animation<FallingSparkSegment>>
        {
            [FallingSparkSegment.Falling] = Animation<FallingSparkSegment>.Looping([Segments.Whole(FallingSparkSegment.Falling)]),
            [FallingSparkSegment.HitFloor] = new Animation<FallingSparkSegment>([Segments.Whole(FallingSparkSegment.HitFloor)], AnimationEnd.Holds),
        };

    // how many times each of the two larger frames flickers when the spark hits the floor.
    private const int FloorFlickers = 2;

    /// <summary>
    /// Each flicker is one shown beat and one hidden beat, 2 long in all; times of 0 yields no
    /// beats.
    /// </summary>
    private static IEnumerable<IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>> Flickering(
        EnemyProjectileFrameId frame, int times) =>
        // Explicit array types matter: `[Show(..), Hide(..)]` would make the Frame and Hiding
        // beats unrelated branches and the collection expression would infer their common
        // base — the async builder's `AnimationBeat<,>` — which no consumer can use.
        Enumerable
            .Repeat(
                new IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>[]
                {
                    Show(frame, 1),
                    Hide(1),
                },
                times)
            .SelectMany(flicker => flicker);

    /// <summary>
    /// Returns the Unpaused base so Frame and Event beats share one element type in the segment
    /// arrays.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Show(
        EnemyProjectileFrameId frame, int duration) => new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Frame(frame, duration);

    private static AnimationHiddenBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue> Hide(int duration) =>
        new AnimationHiddenBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>(duration);

    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Cue(EnemyProjectileCommonCue cue) =>
        new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Event(cue);
}

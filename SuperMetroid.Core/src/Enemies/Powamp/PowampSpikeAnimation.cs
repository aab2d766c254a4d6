using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>
/// A spike animation instance: the <see cref="PowampSpikeSegment"/>-named segments over the
/// enemy-projectile frame ids, run by the common projectile cue runner.
/// </summary>
internal sealed partial class PowampSpikeAnimation
    : EnemyProjectileFrameAnimation<PowampSpikeSegment, EnemyProjectileCommonCue>
{
    /// <summary>Starts the spike animation at <paramref name="segment"/>.</summary>
    public PowampSpikeAnimation(PowampSpikeSegment segment)
        : base(segment, PowampSpikeAnimations.StartingAt[segment], EnemyProjectileCueRunners.Common<PowampSpikeSegment>())
    {
    }

    /// <inheritdoc />
    private protected override IUnpausedAnimationPlay<PowampSpikeSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments
        => PowampSpikeAnimations.Segments;
}

/// <summary>
/// The Powamp spike animations: the <b>fly</b> segment cycles the star, cluster and glow frames
/// for six ticks each; the <b>delete</b> segment raises the common delete cue.
/// </summary>
internal static partial class PowampSpikeAnimations
{
    /// <summary>A frame beat: <paramref name="frame"/> shown for <paramref name="duration"/> ticks.</summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration) => new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Frame(frame, duration);

    /// <summary>An event beat raising <paramref name="cue"/>.</summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Cue(EnemyProjectileCommonCue cue) => new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Event(cue);

    /// <summary>The two named segments: fly (three frame beats) and delete (the delete cue).</summary>
    internal static UnpausedAnimationSegments<PowampSpikeSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments { get; }
        = new(new Dictionary<PowampSpikeSegment, AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[]>
        {
            [PowampSpikeSegment.Flying] = new[]
            {
                Show(EnemyProjectileFrameId.PowampSpikeStar, 6),
                Show(EnemyProjectileFrameId.PowampSpikeCluster, 6),
                Show(EnemyProjectileFrameId.PowampSpikeGlow, 6),
            },
            [PowampSpikeSegment.Delete] = new[]
            {
                Cue(new EnemyProjectileCommonCue.Signal(EnemyProjectileCommonCueKind.Delete)),
            },
        });

    /// <summary>
    /// Every <see cref="PowampSpikeSegment"/> case's animation: the fly segment looping, the delete
    /// segment holding its last beat.
    /// </summary>
    internal static IReadOnlyDictionary<PowampSpikeSegment, Animation<PowampSpikeSegment>> StartingAt { get; } =
        new Dictionary<PowampSpikeSegment, Animation<PowampSpikeSegment>>
        {
            [PowampSpikeSegment.Flying] = Animation<PowampSpikeSegment>.Looping([Segments.Whole(PowampSpikeSegment.Flying)]),
            [PowampSpikeSegment.Delete] = new([Segments.Whole(PowampSpikeSegment.Delete)], AnimationEnd.Holds),
        };
}

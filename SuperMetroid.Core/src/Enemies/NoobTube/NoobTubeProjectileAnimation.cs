/*
 * Plays a NoobTube projectile's animation segments and turns each logical frame into the frame id
 * to draw, picking the mirrored variant when one exists and the mirroring object asks for it. The
 * internal constructor makes a new mirroring object and hands that one instance to both the cue
 * runner and this animation. Cues run through the owner behavior can therefore change what later
 * frames show. Playback starts at the segment of the animation's first phase.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Enemies.NoobTube;

[StateGraph]
internal sealed partial class NoobTubeProjectileAnimation : EnemyProjectileTypedAnimation<
    NoobTubeProjectileSegment,
    NoobTubeProjectileFrame,
    NoobTubeProjectileCue>
{
    private readonly NoobTubeShardMirroring _mirroring;

    internal NoobTubeProjectileAnimation(
        NoobTubeBehavior.NoobTubeProjectileBehavior owner,
        Animation<NoobTubeProjectileSegment> animation)
        : this(owner, animation, new NoobTubeShardMirroring())
    {
    }

    private NoobTubeProjectileAnimation(
        NoobTubeBehavior.NoobTubeProjectileBehavior owner,
        Animation<NoobTubeProjectileSegment> animation,
        NoobTubeShardMirroring mirroring)
        : base(
            animation.Phases[0].Segment,
            animation,
            new PieceCues(
                Ensure.NotNull(owner, nameof(owner)),
                mirroring))
        => _mirroring = mirroring;

    private protected override IUnpausedAnimationPlay<
        NoobTubeProjectileSegment,
        NoobTubeProjectileFrame,
        NoobTubeProjectileCue> Segments => NoobTubeProjectileAnimations.Segments;

    private protected override EnemyProjectileFrameId Present(NoobTubeProjectileFrame frame)
    {
        // The logical frame is stored before the mirrored id is chosen, so Showing holds the
        // unmirrored frame in both cases.
        Showing = frame;

        return ShowsMirroredFrame && frame.Mirrored is { } mirrored ? mirrored : frame.Shown;
    }

    internal NoobTubeProjectileFrame? Showing { get; private set; }

    internal bool ShowsMirroredFrame => _mirroring.ShowsMirroredFrame;

    [StateGraph(RestoreArguments = ["owner", "mirroring"])]
    private sealed partial class PieceCues(
        NoobTubeBehavior.NoobTubeProjectileBehavior owner,
        NoobTubeShardMirroring mirroring)
        : EnemyProjectileCueRunner<NoobTubeProjectileSegment, NoobTubeProjectileCue>
    {
        /// <summary>
        /// Frame advancement is delegated to the segment table, and each cue it reports runs
        /// through the owner with the shared mirroring object.
        /// </summary>
        internal override IUnpausedHidingAnimationShown<NoobTubeProjectileSegment, TFrame>
            PlayToNextFrame<TFrame>(
                IUnpausedAnimationPlay<NoobTubeProjectileSegment, TFrame, NoobTubeProjectileCue> segments,
                EnemyProjectileCueContext context,
                ref Animation<NoobTubeProjectileSegment> animation,
                ref AnimationPlace place) =>
            Ensure.NotNull(segments, nameof(segments)).PlayToNextFrame(
                ref animation,
                ref place,
                (cue, _) =>
                {
                    owner.RunCue(context, cue, mirroring);

                    // After the owner runs the cue, the callback returns the default result.
                    return default;
                });
    }
}

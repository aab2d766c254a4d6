namespace SuperMetroid.Core.Enemies.Projectiles;

using SuperMetroid.Core;
using SuperMetroid.Core.Animation;

/// <summary>Cue adapters for projectile animation streams.</summary>
internal static partial class EnemyProjectileCueRunners
{
    /// <summary>Returns the common projectile cue runner.</summary>
    internal static EnemyProjectileCueRunner<TSegment, EnemyProjectileCommonCue> Common<TSegment>()
        where TSegment : struct =>
        CommonRunner<TSegment>.Instance;

    /// <summary>Projectile appearance and gameplay property adapter.</summary>
    private sealed partial class CommonRunner<TSegment> : EnemyProjectileCueRunner<TSegment, EnemyProjectileCommonCue>
        where TSegment : struct
    {
        /// <summary>Applies appearance and property cues.</summary>
        internal override IUnpausedHidingAnimationShown<TSegment, TFrame> PlayToNextFrame<TFrame>(
            IUnpausedAnimationPlay<TSegment, TFrame, EnemyProjectileCommonCue> segments,
            EnemyProjectileCueContext context,
            ref Animation<TSegment> animation,
            ref AnimationPlace place) =>
            Ensure.NotNull(segments, nameof(segments)).PlayToNextFrame(ref animation, ref place, (cue, _) =>
            {
                // The cue goes to the projectile collection carried in the context, not to the
                // runner, which keeps no fields, so one shared Instance can serve every
                // projectile; the second callback argument is ignored.
                context.Projectiles.ApplyCommonCue(context.Projectile, cue);
                // Every cue yields null, so its whole effect comes through ApplyCommonCue.
                return null;
            });

        /// <summary>Public state-graph constructor requested immutable singleton runner.</summary>
        public CommonRunner()
        {
        }

        /// <summary>Shared immutable runner instance.</summary>
        internal static CommonRunner<TSegment> Instance { get; } = new();
    }
}

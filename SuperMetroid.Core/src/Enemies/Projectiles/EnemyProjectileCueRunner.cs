using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>Runs projectile cues over one resident animation plan.</summary>
internal abstract partial class EnemyProjectileCueRunner<TSegment, TEvent>
    where TSegment : struct
{
    /// <summary>Creates a runner over an ordinary projectile owner.</summary>
    /// <param name="owner">The event handler.</param>
    /// <returns>The runner.</returns>
    internal static EnemyProjectileCueRunner<TSegment, TEvent> By(IEnemyProjectileCues<TEvent> owner)
    {
        // The owner is checked once here, so PlayToNextFrame does not recheck it each frame.
        return new ByOwner(Ensure.NotNull(owner));
    }

    /// <summary>Creates a runner over a branching projectile owner.</summary>
    /// <param name="owner">The event handler.</param>
    /// <returns>The runner.</returns>
    internal static EnemyProjectileCueRunner<TSegment, TEvent> By(
        IEnemyProjectileBranchingCues<TSegment, TEvent> owner)
    {
        return new ByBranchingOwner(Ensure.NotNull(owner));
    }

    /// <summary>Returns the animation shown after one projectile cue boundary.</summary>
    /// <typeparam name="TFrame">The visual frame shape.</typeparam>
    /// <param name="segments">The animation segments.</param>
    /// <param name="context">The enemy projectile cue context.</param>
    /// <param name="animation">The ROM animation.</param>
    /// <param name="place">The animation place.</param>
    /// <returns>The animation shown after the cue boundary.</returns>
    internal abstract IUnpausedHidingAnimationShown<TSegment, TFrame> PlayToNextFrame<TFrame>(
        IUnpausedAnimationPlay<TSegment, TFrame, TEvent> segments,
        EnemyProjectileCueContext context,
        ref Animation<TSegment> animation,
        ref AnimationPlace place)
        where TFrame : struct;

    private sealed partial class ByOwner : EnemyProjectileCueRunner<TSegment, TEvent>
    {
        private IEnemyProjectileCues<TEvent> owner;

        /// <summary>Creates an ordinary owner runner.</summary>
        /// <param name="owner">The event handler.</param>
        public ByOwner(IEnemyProjectileCues<TEvent> owner)
        {
            this.owner = owner;
        }

        /// <inheritdoc />
        internal override IUnpausedHidingAnimationShown<TSegment, TFrame> PlayToNextFrame<TFrame>(
            IUnpausedAnimationPlay<TSegment, TFrame, TEvent> segments,
            EnemyProjectileCueContext context,
            ref Animation<TSegment> animation,
            ref AnimationPlace place)
        {
            // animation and place go by ref, so the play advances the caller's own animation state
            // rather than a copy.
            return Ensure.NotNull(segments).PlayToNextFrame(
                ref animation,
                ref place,
                (cue, _) =>
                {
                    // The lambda captures context, a readonly struct, so every cue in this frame
                    // sees the same projectile, Samus, camera and counter values.
                    owner.RunCue(context, cue);
                    // An ordinary owner returns nothing, so this callback always hands null back
                    // to the play, and the second cue argument is ignored.
                    return null;
                });
        }
    }

    private sealed partial class ByBranchingOwner : EnemyProjectileCueRunner<TSegment, TEvent>
    {
        private IEnemyProjectileBranchingCues<TSegment, TEvent> owner;

        /// <summary>Creates a branching owner runner.</summary>
        /// <param name="owner">The event handler.</param>
        public ByBranchingOwner(IEnemyProjectileBranchingCues<TSegment, TEvent> owner)
        {
            this.owner = owner;
        }

        /// <inheritdoc />
        internal override IUnpausedHidingAnimationShown<TSegment, TFrame> PlayToNextFrame<TFrame>(
            IUnpausedAnimationPlay<TSegment, TFrame, TEvent> segments,
            EnemyProjectileCueContext context,
            ref Animation<TSegment> animation,
            ref AnimationPlace place)
        {
            // Unlike the ordinary runner, this owner also gets the second cue argument, and its
            // result goes back to the play, which lets it redirect the animation.
            return Ensure.NotNull(segments).PlayToNextFrame(
                ref animation,
                ref place,
                (cue, pastCue) => owner.RunCue(context, cue, pastCue));
        }
    }
}

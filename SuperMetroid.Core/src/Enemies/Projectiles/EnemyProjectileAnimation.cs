/*
 * Steps a projectile's frame-hold countdown and, when it expires, asks the concrete animation for
 * its next frame step. The step is then applied to the projectile: show a frame for a duration,
 * show it indefinitely, hide for a duration, stop, or delete the projectile.
 * EnemyProjectileBehavior builds fresh shot and touch animations from optional factories, using
 * the delete animation when no shot factory is given. It reports at most one picture, the current
 * frame at the projectile's whole position, unless the frame is null or hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal abstract partial class EnemyProjectileAnimation
{
    internal void Advance(EnemyProjectileCueContext context)
    {
        EnemyProjectile projectile = context.Projectile;
        // A stopped hold means ShowForGood or Rest already parked the animation, so no later
        // frames run.
        if (projectile.IsFrameHoldStopped)
        {
            return;
        }

        // The decremented countdown is written back before testing, so a nonzero result simply
        // waits another tick.
        CountdownStep step = projectile.FrameHold.Decrement();
        projectile.FrameHold = step.Remaining;
        if (!step.IsZero)
        {
            return;
        }

        EnemyProjectileFrameStep beat = NextFrame(context);
        // If NextFrame switched the projectile to another animation, this step is dropped so it
        // cannot overwrite the new animation's state.
        if (!ReferenceEquals(projectile.Animation, this))
        {
            return;
        }

        beat.React(AdvanceReactions, projectile);
    }

    private protected abstract EnemyProjectileFrameStep NextFrame(EnemyProjectileCueContext context);

    /// <summary>
    /// A single shared reaction table maps each kind of frame step onto the projectile's fields.
    /// </summary>
    private static EnemyProjectileFrameStepReactions<EnemyProjectile> AdvanceReactions { get; } =
        new(
            Show: (shown, projectile) =>
            {
                projectile.FrameHold = WrappingCountdown.Start(shown.Duration);
                projectile.Frame = shown.Frame;
                projectile.FramePlacement = shown.Placement;
            },
            ShowForGood: (held, projectile) =>
            {
                projectile.StopFrameHold();
                projectile.Frame = held.Frame;
                projectile.FramePlacement = held.Placement;
            },
            Hide: (hidden, projectile) =>
            {
                projectile.FrameHold = WrappingCountdown.Start(hidden.Duration);
                // FramePlacement is left unchanged here; ShownPictures yields nothing while Frame
                // is null.
                projectile.Frame = null;
            },
            Rest: (_, projectile) => projectile.StopFrameHold(),
            Delete: (_, projectile) => projectile.Delete());
}

internal partial class EnemyProjectileBehavior
{
    private readonly Func<EnemyProjectileAnimation>? _shot;
    private readonly Func<EnemyProjectileAnimation>? _touch;

    internal EnemyProjectileBehavior(
        Func<EnemyProjectileAnimation>? shot = null,
        Func<EnemyProjectileAnimation>? touch = null)
    {
        _shot = shot;
        _touch = touch;
    }

    internal static EnemyProjectileBehavior Still { get; } = new();

    /// <summary>
    /// Each call invokes the factory again, so every projectile gets its own animation instance.
    /// </summary>
    internal virtual EnemyProjectileAnimation ShotAnimation() =>
        _shot?.Invoke() ?? EnemyProjectileDeleteAnimation.Instance;

    internal virtual EnemyProjectileAnimation? TouchAnimation() => _touch?.Invoke();

    internal virtual EnemyProjectileMotion? InitialMotion(RoomEnemyProjectileKind kind) => null;

    internal virtual bool IsHidden(EnemyProjectile projectile) => false;

    internal virtual IEnumerable<EnemyProjectileShownPicture> ShownPictures(EnemyProjectile projectile)
    {
        projectile = Ensure.NotNull(projectile);
        return projectile.Frame is { } frame && !IsHidden(projectile)
            ? Enumerable.Repeat(new EnemyProjectileShownPicture(projectile.Position.Whole, frame), 1)
            : [];
    }

    internal virtual bool ShowsThrowersGlow => false;

    internal virtual void RunMotion(EnemyProjectileMotionContext context)
    {
        context.Projectile.Motion?.Move(context);
    }
}

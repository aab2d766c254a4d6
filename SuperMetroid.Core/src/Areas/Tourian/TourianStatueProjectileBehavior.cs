using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Areas.Tourian;

/// <summary>
/// A Tourian statue projectile's shared behavior: its cues, and the movement each cue starts.
/// </summary>
internal abstract partial class TourianStatueProjectileBehavior<TMotion> : EnemyProjectileMotionBehavior<TMotion>,
    IEnemyProjectileCues<TourianStatueProjectileCue> where TMotion : struct, Enum
{
    private protected TourianStatueProjectileBehavior(TMotion initial) : base(initial) { }
    private protected TourianStatueProjectileBehavior(IReadOnlyDictionary<RoomEnemyProjectileKind, TMotion?> startingMotions) : base(startingMotions) { }

    /// <summary>
    /// Deletion, the reveal and downward steps are handled here for every projectile; any
    /// other cue is passed on to the projectile's own release cues.
    /// </summary>
    public void RunCue(EnemyProjectileCueContext context, TourianStatueProjectileCue cue)
    {
        // Delete, FollowReveal and MoveDown are handled here and return. Every other cue goes to
        // RunReleaseCue.
        var projectile = context.Projectile;

        if (cue is TourianStatueProjectileCue.Signal signal)
        {
            // Signal kinds not listed here, such as sound, earthquake, particle and tail, fall out
            // of the switch to the release cue.
            switch (signal.Kind)
            {
                case TourianStatueProjectileCueKind.Delete:
                    projectile.Delete();
                    return;
                case TourianStatueProjectileCueKind.FollowReveal:
                    FollowReveal(projectile);
                    return;
            }
        }
        else if (cue is TourianStatueProjectileCue.MoveDown move)
        {
            // Only the whole-pixel Y changes here.
            projectile.Position = projectile.Position.WithWholeY(projectile.Position.Y.Whole + move.Pixels);
            return;
        }

        // Anything that reaches here throws unless the subclass overrides RunReleaseCue.
        RunReleaseCue(projectile, cue);
    }

    /// <summary>
    /// Starts this projectile's motion when it follows the statue's reveal.
    /// </summary>
    private protected virtual void FollowReveal(EnemyProjectile projectile) =>
        throw new InvalidOperationException($"Enemy projectile {projectile.Kind} does not follow the statue's reveal.");

    /// <summary>
    /// Runs a cue the projectile shares with the statue's own release — sound, sparkle, or
    /// earthquake. A projectile that needs none leaves the default in place.
    /// </summary>
    private protected virtual void RunReleaseCue(EnemyProjectile projectile, TourianStatueProjectileCue cue) =>
        throw new InvalidOperationException($"The Tourian statue projectiles have no {cue} cue.");
}

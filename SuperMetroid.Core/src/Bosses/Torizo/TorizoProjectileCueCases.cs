namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// Handler cases for the top-level projectile cue kinds.
/// </summary>
internal sealed partial record TorizoProjectileCueCases<TContext, TResult>(
    Func<TorizoProjectileCue.PlaySound, TContext, TResult> PlaySound,
    Func<TorizoProjectileCue.Scatter, TContext, TResult> Scatter,
    Func<TorizoProjectileCue.SetRadius, TContext, TResult> SetRadius,
    Func<TorizoProjectileCue.Signal, TContext, TResult> Signal);

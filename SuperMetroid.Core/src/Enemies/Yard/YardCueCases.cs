namespace SuperMetroid.Core.Enemies.Yard;

using SuperMetroid.Core;

/// <summary>
/// Consumer of Yard animation/behavior cues.
/// </summary>
/// <typeparam name="TContext">Cue execution context.</typeparam>
/// <typeparam name="TResult">Cue handler result.</typeparam>
internal sealed partial record YardCueCases<TContext, TResult>(
    Func<YardCue.MoveBy, TContext, TResult> MoveBy,
    Func<YardCue.SetDirection, TContext, TResult> SetDirection,
    Func<YardCue.SetHidingAnimation, TContext, TResult> SetHidingAnimation,
    Func<YardCue.BeginCrawling, TContext, TResult> BeginCrawling,
    Func<YardCue.BeginFlight, TContext, TResult> BeginFlight,
    Func<YardCue.Signal, TContext, TResult> Signal);

namespace SuperMetroid.Core.Enemies.WorkRobots;

// One handler per work-robot cue case (`Step`, `TryLaser`, `Signal`), each
// given the cue and a caller-supplied context.
internal sealed record WorkRobotCueCases<TContext, TResult>(
    Func<WorkRobotCue.Step, TContext, TResult> Step,
    Func<WorkRobotCue.TryLaser, TContext, TResult> TryLaser,
    Func<WorkRobotCue.Signal, TContext, TResult> Signal);

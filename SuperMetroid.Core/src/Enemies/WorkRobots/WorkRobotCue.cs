/*
 * Represents work robot cues as a movement step, a laser attempt paired with a firing segment, or
 * a kind-only signal, each of which hands itself to the matching handler on a WorkRobotCueCases
 * object.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots;

internal abstract partial record WorkRobotCue : IStateGraphNode
{
    /// <summary>
    /// With a private constructor, only records nested inside WorkRobotCue can derive from it.
    /// </summary>
    private WorkRobotCue()
    {
    }

    /// <summary>
    /// Each subtype passes itself and the caller's context to its own handler on cases and returns
    /// that handler's result.
    /// </summary>
    internal abstract TResult Match<TContext, TResult>(
        WorkRobotCueCases<TContext, TResult> cases,
        TContext context);

    internal sealed partial record Step(WorkRobotMoveStep Move)
        : WorkRobotCue
    {
        internal override TResult Match<TContext, TResult>(
            WorkRobotCueCases<TContext, TResult> cases,
            TContext context)
            => Ensure.NotNull(cases, nameof(cases)).Step(this, context);
    }

    internal sealed partial record TryLaser(WorkRobotLaser Laser, WorkRobotSegment Firing)
        : WorkRobotCue
    {
        internal override TResult Match<TContext, TResult>(
            WorkRobotCueCases<TContext, TResult> cases,
            TContext context)
            => Ensure.NotNull(cases, nameof(cases)).TryLaser(this, context);
    }

    internal sealed partial record Signal(WorkRobotCueKind Kind)
        : WorkRobotCue
    {
        internal override TResult Match<TContext, TResult>(
            WorkRobotCueCases<TContext, TResult> cases,
            TContext context)
            => Ensure.NotNull(cases, nameof(cases)).Signal(this, context);
    }
}

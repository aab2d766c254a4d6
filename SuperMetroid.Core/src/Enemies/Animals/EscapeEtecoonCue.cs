using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>The closed set of cases of this cue type. Each case is its own record that carries its own typed
/// payload, and each is resolved through exactly one branch of <see cref="EscapeEtecoonCueCases{TContext, TResult}"/>.</summary>
internal abstract partial record EscapeEtecoonCue : IStateGraphNode
{
    /// <summary>
    /// Private so that only the nested case records can derive from this type. That keeps the set
    /// of cases closed, which is what lets EscapeEtecoonCueCases list a branch for every case.
    /// </summary>
    private EscapeEtecoonCue()
    {
    }

    /// <summary>
    /// Each case overrides this to call only its own delegate. A new case therefore needs both a
    /// new delegate field on EscapeEtecoonCueCases and an override here.
    /// </summary>
    internal abstract TResult Match<TContext, TResult>(EscapeEtecoonCueCases<TContext, TResult> cases, TContext context);

    /// <summary>The same match for handlers that take no context.</summary>
    internal TResult Match<TResult>(
        Func<LowTideRunStarts, TResult> lowTideRunStarts, Func<Move, TResult> move, Func<Signal, TResult> signal) =>
        Match(new EscapeEtecoonCueCases<object?, TResult>(
            Move: (cue, _) => move(cue), Signal: (cue, _) => signal(cue), LowTideRunStarts: (cue, _) => lowTideRunStarts(cue)), null);

    internal sealed partial record Move(
        int Offset) : EscapeEtecoonCue
    {
        internal override TResult Match<TContext, TResult>(EscapeEtecoonCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).Move(this, context);
    }

    internal sealed partial record Signal(
        EscapeEtecoonCueKind Kind) : EscapeEtecoonCue
    {
        internal override TResult Match<TContext, TResult>(EscapeEtecoonCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).Signal(this, context);
    }

    internal sealed partial record LowTideRunStarts(
        HorizontalDirection Running) : EscapeEtecoonCue
    {
        internal override TResult Match<TContext, TResult>(EscapeEtecoonCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).LowTideRunStarts(this, context);
    }
}

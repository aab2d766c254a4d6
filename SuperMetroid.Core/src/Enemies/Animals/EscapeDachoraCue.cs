using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// One of the cues in the escape-dachora animation — lap-end and move events,
/// each dispatched to its handler through <see cref="Match{TContext, TResult}"/>.
/// </summary>
internal abstract partial record EscapeDachoraCue
{
    /// <summary>
    /// The private constructor lets only records nested inside EscapeDachoraCue derive from it, so
    /// the set of cues stays closed. Match can then treat the case handlers as covering every cue.
    /// A cue declared elsewhere would fail to compile, because it could not reach this constructor.
    /// </summary>
    private EscapeDachoraCue()
    {
    }

    /// <summary>Dispatches this cue to the matching case handler.</summary>
    internal abstract TResult Match<TContext, TResult>(EscapeDachoraCueCases<TContext, TResult> cases, TContext context);

    /// <summary>The same match for handlers that take no context.</summary>
    internal TResult Match<TResult>(
        Func<LowTideLapEnds, TResult> lowTideLapEnds, Func<LapEnds, TResult> lapEnds, Func<Move, TResult> move) =>
        Match(new EscapeDachoraCueCases<object?, TResult>(
            LowTideLapEnds: (cue, _) => lowTideLapEnds(cue), LapEnds: (cue, _) => lapEnds(cue), Move: (cue, _) => move(cue)), null);

    /// <summary>A lap ending at low tide on the given side.</summary>
    internal sealed partial record LowTideLapEnds(HorizontalDirection Lap) : EscapeDachoraCue
    {
        /// <inheritdoc />
        internal override TResult Match<TContext, TResult>(EscapeDachoraCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).LowTideLapEnds.Invoke(this, context);
    }

    /// <summary>A lap ending on the given side.</summary>
    internal sealed partial record LapEnds(HorizontalDirection Lap) : EscapeDachoraCue
    {
        /// <inheritdoc />
        internal override TResult Match<TContext, TResult>(EscapeDachoraCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).LapEnds.Invoke(this, context);
    }

    /// <summary>A move by the given offset.</summary>
    internal sealed partial record Move(int Offset) : EscapeDachoraCue
    {
        /// <inheritdoc />
        internal override TResult Match<TContext, TResult>(EscapeDachoraCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).Move.Invoke(this, context);
    }
}

/*
 * Cacatac cues form a closed set of variants, each dispatched through a record of callbacks. A
 * variant's React picks its own delegate from CacatacCueReactions and calls it with itself and the
 * caller's context, so handlers get the concrete variant without type tests.
 */
namespace SuperMetroid.Core.Enemies.Cacatac;

[StateGraph]
internal abstract partial record CacatacCue
{
    /// <summary>
    /// The private constructor limits subclasses to the nested records, so every cue is SpawnSpike
    /// or Signal.
    /// </summary>
    private CacatacCue() { }

    internal abstract void React<TContext>(CacatacCueReactions<TContext> reactions, TContext context);

    [StateGraph]
    internal sealed partial record SpawnSpike(CacatacSpikeDirection Direction) : CacatacCue
    {
        internal override void React<TContext>(
            CacatacCueReactions<TContext> reactions, TContext context)
            => Ensure.NotNull(reactions, nameof(reactions)).SpawnSpike(this, context);
    }

    [StateGraph]
    internal sealed partial record Signal(CacatacCueKind Kind) : CacatacCue
    {
        internal override void React<TContext>(
            CacatacCueReactions<TContext> reactions, TContext context)
            => Ensure.NotNull(reactions, nameof(reactions)).Signal(this, context);
    }
}

[StateGraph]
internal sealed partial record CacatacCueReactions<TContext>(
    Action<CacatacCue.SpawnSpike, TContext> SpawnSpike,
    Action<CacatacCue.Signal, TContext> Signal);

/*
 * Models the Torizo boss's cues as a closed family of immutable records. Each record carries only
 * its own case's data, such as animations, a direction pair, a displacement or a phase. A caller
 * consumes a cue by calling Match with a TorizoCueCases handler and a context value. Each record
 * forwards itself and that context to the handler method named after it, and returns that method's
 * result. Because every override calls its own method, adding a cue means adding both a record and
 * a matching method on TorizoCueCases.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

internal abstract partial record TorizoCue : IStateGraphNode
{
    internal sealed partial record Branch(TorizoBranchKind Kind) : TorizoCue
    {
        /// <summary>
        /// The cases object passes through Ensure.NotNull before its Branch method is called. Every
        /// override below follows the same pattern.
        /// </summary>
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).Branch(this, context);
    }

    internal sealed partial record Interrupt(
        TorizoInterruptKind Kind,
        TorizoAnimation Animation) : TorizoCue
    {
        /// <summary>
        /// The handler receives the whole record, so it reads both the interrupt kind and the
        /// animation itself.
        /// </summary>
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).Interrupt(this, context);
    }

    internal sealed partial record Choice(
        TorizoChoiceKind Kind,
        TorizoAnimation Target,
        TorizoAnimation Alternate) : TorizoCue
    {
        /// <summary>
        /// Choice holds both Target and Alternate animations, and nothing here picks between them;
        /// that is left to the Choice handler.
        /// </summary>
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).Choice(this, context);
    }

    internal sealed partial record LandIn(TorizoAnimation Landing) : TorizoCue
    {
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).LandIn(this, context);
    }

    internal sealed partial record WalkOn(TorizoAnimation Walking) : TorizoCue
    {
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).WalkOn(this, context);
    }

    internal sealed partial record Turn(
        TorizoAnimation WhenFacingRight,
        TorizoAnimation WhenFacingLeft) : TorizoCue
    {
        /// <summary>
        /// Turn stores one animation for each facing. Choosing between them is the Turn handler's
        /// job.
        /// </summary>
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).Turn(this, context);
    }

    internal sealed partial record Posture(TorizoPostureKind Kind, Offset16<RoomPixels> Displacement) : TorizoCue
    {
        /// <summary>
        /// Displacement is an Offset16 typed in RoomPixels, so the unit travels with the value.
        /// </summary>
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).Posture(this, context);
    }

    internal sealed partial record Walk(TorizoWalker Walker, int Velocity) : TorizoCue
    {
        /// <summary>
        /// Velocity is a plain int, with no range check at this point.
        /// </summary>
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).Walk(this, context);
    }

    internal sealed partial record Swipe(Offset16<RoomPixels> Hand) : TorizoCue
    {
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).Swipe(this, context);
    }

    internal sealed partial record LowHealthExplosions(BombTorizoExplosionSite Site) : TorizoCue
    {
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).LowHealthExplosions(this, context);
    }

    internal sealed partial record SetPhase(TorizoPhase Phase) : TorizoCue
    {
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).SetPhase(this, context);
    }

    internal sealed partial record ShowArtwork(TorizoArtworkLook Look) : TorizoCue
    {
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).ShowArtwork(this, context);
    }

    internal sealed partial record Stepped(HorizontalDirection Direction, HorizontalDirection Foot) : TorizoCue
    {
        /// <summary>
        /// Direction and Foot are separate HorizontalDirection fields, so they can hold different
        /// values.
        /// </summary>
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).Stepped(this, context);
    }

    internal sealed partial record Signal(TorizoCueKind Kind) : TorizoCue
    {
        /// <summary>
        /// Signal carries only a TorizoCueKind, for cues that need no further data.
        /// </summary>
        internal override TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context)
            => Ensure.NotNull(cases, nameof(cases)).Signal(this, context);
    }

    /// <summary>
    /// This is the single dispatch point, and every nested record overrides it. TContext lets each
    /// call pass state to the handler without the cue storing it.
    /// </summary>
    internal abstract TResult Match<TContext, TResult>(TorizoCueCases<TContext, TResult> cases, TContext context);

    /// <summary>
    /// Because the constructor is private, only types declared inside TorizoCue can derive from it.
    /// This keeps the set of cases limited to the nested records.
    /// </summary>
    private TorizoCue()
    {
    }
}

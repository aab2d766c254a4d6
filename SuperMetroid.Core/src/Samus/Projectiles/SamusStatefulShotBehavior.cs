namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// A kind of shot whose data for each shot is kept outside the shared behavior, in the kind state
/// that the slot's occupant holds. Bound to that state, it is the behavior the slot runs.
/// </summary>
internal abstract partial class SamusStatefulShotBehavior<TState> : IStateGraphNode
    where TState : SamusShotKindState
{
    /// <summary>
    /// Runs one update of the shot with its own state; the same shared instance runs for every slot.
    /// </summary>
    internal abstract void Run(SamusShotUpdate update, TState state);

    /// <summary>
    /// The behavior a slot runs: this one, always handed <paramref name="state"/>.
    /// </summary>
    internal SamusShotBehavior BoundTo(TState state) => new Bound(this, state);

    private sealed partial class Bound(SamusStatefulShotBehavior<TState> behavior, TState state) : SamusShotBehavior
    {
        internal SamusStatefulShotBehavior<TState> Behavior { get; } = behavior;

        internal TState State { get; } = state;

        internal override void Run(SamusShotUpdate update) => Behavior.Run(update, State);
    }
}

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>
/// Boss-scoped Chozo statue phase.
///
/// Every statue starts as <see cref="Placed"/>. A Block 58 hand trigger advances a
/// statue from Placed to <see cref="HandTriggeredBeforeWaiting"/> and from AwaitingHand
/// to <see cref="HandTriggered"/>. When the wait starts, Placed enters
/// <see cref="AwaitingHand"/>, and HandTriggeredBeforeWaiting and <see cref="Activated"/>
/// move to HandTriggered.
/// </summary>
public abstract partial class ChozoStatuePhase : IStateGraphNode
{
    public static ChozoStatuePhase Placed { get; } = new PlacedPhase();
    /// <summary>
    /// Private, so outside this class these two phases are reached only through AfterHandTriggered
    /// and AfterWaitStarts, never assigned directly.
    /// </summary>
    private static ChozoStatuePhase HandTriggeredBeforeWaiting { get; } = new TriggeredBeforeWaitingPhase();
    private static ChozoStatuePhase AwaitingHand { get; } = new AwaitingHandPhase();
    public static ChozoStatuePhase HandTriggered { get; } = new HandTriggeredPhase();
    public static ChozoStatuePhase Activated { get; } = new ActivatedPhase();

    protected ChozoStatuePhase()
    {
    }

    /// <summary>
    /// Each phase returns its successor for an event; returning this leaves the phase unchanged, so
    /// repeated events are harmless.
    /// </summary>
    internal abstract ChozoStatuePhase AfterHandTriggered { get; }
    internal abstract ChozoStatuePhase AfterWaitStarts { get; }

    private sealed partial class PlacedPhase : ChozoStatuePhase
    {
        internal override ChozoStatuePhase AfterHandTriggered => HandTriggeredBeforeWaiting;
        internal override ChozoStatuePhase AfterWaitStarts => AwaitingHand;
    }

    private sealed partial class TriggeredBeforeWaitingPhase : ChozoStatuePhase
    {
        /// <summary>
        /// A repeated hand trigger before the wait is absorbed here, so one trigger or several both
        /// resolve to HandTriggered once the wait starts.
        /// </summary>
        internal override ChozoStatuePhase AfterHandTriggered => this;
        internal override ChozoStatuePhase AfterWaitStarts => HandTriggered;
    }

    private sealed partial class AwaitingHandPhase : ChozoStatuePhase
    {
        internal override ChozoStatuePhase AfterHandTriggered => HandTriggered;
        internal override ChozoStatuePhase AfterWaitStarts => this;
    }

    private sealed partial class HandTriggeredPhase : ChozoStatuePhase
    {
        /// <summary>
        /// Neither event ever moves a statue out of HandTriggered.
        /// </summary>
        internal override ChozoStatuePhase AfterHandTriggered => this;
        internal override ChozoStatuePhase AfterWaitStarts => this;
    }

    private sealed partial class ActivatedPhase : ChozoStatuePhase
    {
        internal override ChozoStatuePhase AfterHandTriggered => this;
        internal override ChozoStatuePhase AfterWaitStarts => HandTriggered;
    }
}

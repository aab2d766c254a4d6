namespace SuperMetroid.Core.Compatibility;

// A whip order given to Ridley's tail, kept waiting until it is taken.
public sealed partial class RidleyTailWhipOrder : IStateGraphNode
{
    internal bool IsWaiting { get; set; }

    internal void Give() => IsWaiting = true;

    /// <summary>
    /// Reports a waiting order and clears it, so each order is taken once.
    /// </summary>
    internal bool Take()
    {
        bool waiting = IsWaiting;
        IsWaiting = false;
        return waiting;
    }
}

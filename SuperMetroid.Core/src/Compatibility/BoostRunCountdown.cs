namespace SuperMetroid.Core.Compatibility
{
    /// <summary>
    /// Record struct: two countdowns are equal only when both stage and countdown match.
    /// </summary>
    public readonly partial record struct BoostRunCountdown(int Stage, int Countdown) : IStateGraphNode;
}

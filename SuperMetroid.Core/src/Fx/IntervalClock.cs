namespace SuperMetroid.Core.Fx;

/// <summary>
/// A countdown that comes due once every <see cref="Interval"/> updates.
/// </summary>
internal readonly partial record struct IntervalClock(int Interval, int UpdatesLeft) : IStateGraphNode
{
    internal static IntervalClock Starting(int interval) => new(Ensure.BetweenInclusive(1, int.MaxValue, interval, nameof(interval)), interval);

    /// <summary>
    /// Counts one update against an active clock.
    /// </summary>
    internal IntervalClock Run(out bool due)
    {
        // A default clock has UpdatesLeft 0, so running it throws.
        if (UpdatesLeft is < 1)
        {
            throw new InvalidOperationException("A clock that was never started has no interval to run.");
        }
        due = UpdatesLeft is 1;
        // With interval 3, UpdatesLeft goes 3, 2, 1, then comes due and resets to 3.
        return this with { UpdatesLeft = due ? Interval : UpdatesLeft - 1 };
    }
}

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The fight's burst machinery: a place among the shown pictures that steps
/// one picture per burst, wrapping round, and the wait between bursts.
/// </summary>
public sealed partial class MotherBrainBurstCycle : IStateGraphNode
{
    private const int DueUpdate = 1;

    internal int Place { get; set; }

    public T NextOf<T>(IReadOnlyList<T> shown)
    {
        int positions = Ensure.NotNull(shown, nameof(shown)).Count;
        Ensure.BetweenInclusive(
            1, int.MaxValue, positions, nameof(positions));

        // Place counts down and wraps from 0 to the last position, while the index read counts up.
        // With three pictures, calls after Restart yield elements 0, 1, 2, then 0 again.
        Place = Place - 1 < 0 ? positions - 1 : Place - 1;
        return Ensure.Element(
            shown, positions - 1 - Place, $"{nameof(positions)} - 1 - {nameof(Place)}");
    }

    /// <summary>
    /// Counts one update of the wait; once it runs out, the wait is armed
    /// again for one update more than the interval and the answer is true.
    /// </summary>
    public bool IntervalRunsOut(int interval)
    {
        if (!burstWait.Count())
        {
            return false;
        }

        // The wait is armed for interval + 1 updates, so an interval of 0 still spends one update.
        burstWait.Restart(interval + 1);
        return true;
    }

    public void Restart()
    {
        // Place 0 makes the next NextOf return the first picture.
        Place = 0;
        burstWait.Restart(DueUpdate);
    }

    internal readonly UpdateCountdown burstWait =
        UpdateCountdown.Lasting(DueUpdate);
}

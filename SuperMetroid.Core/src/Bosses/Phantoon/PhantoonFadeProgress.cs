namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>Phantoon's palette fade stride bookkeeping.</summary>
public sealed partial class PhantoonFadeProgress {
    /// <summary>The steps taken so far.
    /// The state resets to zero when a step runs past the length of the table.</summary>
    internal int Steps {
        get;
        set {
            field = Ensure.AtLeastZero(value);
        }
    }

    public bool IsFinished { get; internal set; }

    /// <summary>Re-arms the step machine after the previous run settled.</summary>
    internal void Resume() => IsFinished = false;

    /// <summary>
    /// Returns null once the run is over. The length must be at least 1.
    /// </summary>
    internal int? TakeStep(int length) {
        Ensure.BetweenInclusive(1, int.MaxValue, length);
        // Steps 0 through length + 1 are handed out. With a length of 3, calls return 0, 1, 2, 3,
        // 4, then the next call resets and finishes.
        if (Steps > length + 1) {
            Steps = 0;
            IsFinished = true;
            return null;
        }

        return Steps++;
    }
}

namespace SuperMetroid.Core;

/// <summary>
/// Counts down one update at a time toward running out. A run lasts
/// some whole number of updates.
/// </summary>
public sealed partial class UpdateCountdown : IStateGraphNode {

    private UpdateCountdown(int updates) {
        Length = updates;
        UpdatesLeft = updates;
    }

    public int Length { get; internal set; }

    public int UpdatesLeft { get; internal set; }

    public int Age => Length - UpdatesLeft;
    public bool IsUncounted => UpdatesLeft == Length;
    public bool HasCountedOnlyItsFirst => Length != 0 && UpdatesLeft == Length - 1;
    public bool IsOver => UpdatesLeft == 0;
    public bool IsRunning => UpdatesLeft != 0;

    /// <summary>
    /// Zero is rejected here. For(0) and Ended are the ways to get a countdown that is already
    /// over.
    /// </summary>
    internal static UpdateCountdown Lasting(int updates)
        => new(Ensure.BetweenInclusive(1, int.MaxValue, updates, nameof(updates)));

    /// <summary>Due the very next counting.</summary>
    internal static UpdateCountdown LastingOneUpdate() => Lasting(1);

    internal static UpdateCountdown Ended() => new(0);

    /// <summary>
    /// Lasting zero or more updates.
    /// </summary>
    internal static UpdateCountdown For(int updates)
        => new(Ensure.BetweenInclusive(0, int.MaxValue, updates, nameof(updates)));

    /// <summary>
    /// Started over at <paramref name="updates"/>, being counted from
    /// there -- the mechanism for "this many more updates, from
    /// now", whatever the previous period had left.
    /// </summary>
    internal void Restart(int updates) {
        Length = Ensure.BetweenInclusive(0, int.MaxValue, updates, nameof(updates));
        UpdatesLeft = updates;
    }

    /// <summary>
    /// Counted for <paramref name="updates"/> updates in all -- from
    /// its age, if the period is already <see cref="Age"/> updates
    /// old -- changing nothing else.
    /// </summary>
    internal void LastFor(int updates) {
        // Age is read before Length changes, since it is worked out from Length. Length 10 with 4
        // left is 6 old: LastFor(8) leaves 2, and LastFor(5) leaves 0 rather than -1.
        int age = Age;
        Length = Ensure.BetweenInclusive(0, int.MaxValue, updates, nameof(updates));
        UpdatesLeft = Math.Max(0, updates - age);
    }

    /// <summary>
    /// Counted for <paramref name="updates"/> more updates.
    /// </summary>
    /// <remarks>
    /// Grown, not restarted: the period keeps its age.
    /// </remarks>
    internal void Lengthen(int updates) {
        // The bound keeps Length from passing int.MaxValue. UpdatesLeft never exceeds Length, so
        // it cannot overflow either.
        Ensure.BetweenInclusive(0, int.MaxValue - Length, updates, nameof(updates));
        Length += updates;
        UpdatesLeft += updates;
    }

    /// <summary>
    /// Over now, whatever was left of it.
    /// </summary>
    internal void End() {
        // Length shrinks by what was left, so Age stays the same: 10 with 4 left becomes 6 with 0
        // left.
        Length -= UpdatesLeft;
        UpdatesLeft = 0;
    }

    /// <summary>
    /// Counts one update. Returns true when that one ran it out.
    /// </summary>
    /// <exception cref="InvalidOperationException"><c>IsOver</c>.</exception>
    internal bool Count() {
        if (IsOver) {
            throw new InvalidOperationException(
                $"A wait of {Length} updates is counted after it is over.");
        }

        UpdatesLeft--;
        return IsOver;
    }

    /// <summary>
    /// Counts one update; no effect when it is over already.
    /// </summary>
    internal bool Step() {
        // Unlike StepEnds, this returns true again on every update after running out.
        if (IsRunning) {
            UpdatesLeft--;
        }

        return IsOver;
    }

    /// <summary>
    /// Counts one update; true on the update it ran out, never on
    /// one over already.
    /// </summary>
    internal bool StepEnds() => IsRunning && Count();

    public override string ToString() => $"{UpdatesLeft} of {Length} updates left";
}

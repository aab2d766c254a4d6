namespace SuperMetroid.Core.Bosses;

/// <summary>
/// The stepping countdown a boss keeps: the game steps it once an update until its count runs out.
/// </summary>
public sealed partial class BossCountdown : IStateGraphNode
{
    /// <summary>
    /// The wait: a new one is always started with a full count, and it counts down until it runs out.
    /// </summary>
    internal UpdateCountdown Wait { get; set; } = UpdateCountdown.LastingOneUpdate();

    /// <summary>
    /// How many updates there are left.
    /// </summary>
    public int UpdatesLeft => Wait.UpdatesLeft;

    /// <returns>A countdown lasting <paramref name="updates" /> updates.</returns>
    internal static BossCountdown Lasting(int updates)
    {
        var countdown = new BossCountdown();
        // This replaces the initializer's one-update wait, so the count starts full at updates.
        countdown.LastFor(updates);
        return countdown;
    }

    /// <returns>A countdown lasting one update.</returns>
    internal static BossCountdown LastingOneUpdate() => Lasting(1);

    /// <summary>
    /// Assigning a new wait discards any steps already taken and restarts the full count.
    /// </summary>
    internal void LastFor(int updates) => Wait = UpdateCountdown.Lasting(updates);

    /// <summary>
    /// Steps the wait once; whether it ran out.
    /// </summary>
    internal bool StepRunsOut() => Wait.Step();

    /// <summary>
    /// This still steps the wait and only inverts the result, so calling it and StepRunsOut in one
    /// update steps twice.
    /// </summary>
    internal bool StepKeepsRunning() => !StepRunsOut();
}

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Mother Brain body shake during a stage transition. While the countdown
/// runs, the body is displaced by a table offset picked by an
/// <see cref="UpdateCycle"/>.
/// </summary>
internal sealed partial class MotherBrainShake : IStateGraphNode
{
    private readonly UpdateCountdown left;
    private UpdateCycle cadence;

    /// <summary>
    /// Starts idle.
    /// </summary>
    public MotherBrainShake(UpdateCycle cadence)
    {
        this.cadence = cadence;
        // Begins ended, so IsShaking stays false until ShakeFor restarts the countdown.
        left = UpdateCountdown.Ended();
    }

    /// <summary>
    /// The updates the countdown still has to displace the body.
    /// </summary>
    public int UpdatesLeft => left.UpdatesLeft;

    internal bool IsShaking => left.IsRunning;

    /// <summary>
    /// The current update's displacement, picked by the cadence at
    /// <see cref="UpdatesLeft"/>.
    /// </summary>
    internal Offset16<RoomPixels> Offset => OffsetOn(cadence, UpdatesLeft);

    /// <summary>
    /// Static so any counter can be looked up, not only the live one. StepAt must yield 0 to 3, the
    /// four entries of Offsets, or the index throws.
    /// </summary>
    internal static Offset16<RoomPixels> OffsetOn(UpdateCycle cadence, int counter)
        => MotherBrainShakeDefinitions.Offsets[cadence.StepAt(counter)];

    /// <summary>
    /// Starts or restarts the shake for the given number of updates.
    /// </summary>
    internal void ShakeFor(int updates) => left.Restart(updates);

    /// <summary>
    /// Ends the shake.
    /// </summary>
    internal void Stop() => left.End();

    /// <summary>
    /// One body update: counts the shake down one update. Returns whether the
    /// shake was active going into this one.
    /// </summary>
    internal bool Step()
    {
        // Sampled before the countdown steps, so the update on which the shake ends still reports
        // it as active.
        bool active = IsShaking;
        left.Step();
        return active;
    }
}

/// <summary>
/// Entry 0 leaves the body in place; the other three move it at most one pixel on each axis.
/// </summary>
internal static partial class MotherBrainShakeDefinitions
{
    /// <summary>
    /// The displacement per cadence step.
    /// </summary>
    internal static readonly Offset16<RoomPixels>[] Offsets =
    [
        new(0, 0),
        new(-1, 1),
        new(0, -1),
        new(1, 1),
    ];
}

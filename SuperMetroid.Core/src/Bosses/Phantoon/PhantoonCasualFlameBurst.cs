namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>Ticks out a burst of casual flames, then waits out a cooldown before the burst completes.</summary>
public sealed partial class PhantoonCasualFlameBurst : IStateGraphNode
{
    /// <summary>
    /// Starts as SteadyFive and the setter rejects null, so Schedule is never null.
    /// </summary>
    private PhantoonCasualFlameSchedule schedule = PhantoonCasualFlameDefinitions.SteadyFive;

    /// <summary>Gets or sets which burst to run.</summary>
    public PhantoonCasualFlameSchedule Schedule
    {
        get => schedule;
        // Setting a schedule does not touch NextFlame or Hold.
        internal set => schedule = Ensure.NotNull(value);
    }

    /// <summary>Gets the post-burst lockout before the burst reports it is done.</summary>
    public BossCountdown Hold { get; } = new();

    /// <summary>Gets or sets the cursor inside <see cref="Schedule" />; <see langword="null" /> before the first flame.</summary>
    public ListStep<PhantoonCasualFlame>? NextFlame { get; internal set; }
}

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// A modulo-256 counter keeping the request-check cadence.
/// Pure integer arithmetic, so two timers with equal phase are equal state; a timer never
/// accumulates length, and probing its future is a pure function.
/// </summary>
public readonly partial record struct SoundRequestCheckTimer : IStateGraphNode
{
    public const int Period = 256;

    private readonly int phase;

    internal SoundRequestCheckTimer(int phase)
    {
        this.phase = phase;
    }

    internal int Phase => phase;

    public SoundRequestCheckTimerStep Advance(int stepPeriods)
    {
        // Each step adds 32, so single steps bring a check every eighth step.
        var add = Ensure.AtLeastZero(stepPeriods, nameof(stepPeriods)) * 32;
        var sum = Phase + add;
        // One step from phase 224 gives 224+32=256, so phase wraps to 0 and a check is due.
        return new SoundRequestCheckTimerStep(new SoundRequestCheckTimer(sum % Period), sum >= Period);
    }
}

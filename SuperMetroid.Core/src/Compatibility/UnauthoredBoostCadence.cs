namespace SuperMetroid.Core.Compatibility;

/// <summary>The ten running delays a skipped Speed Booster combination takes, left by the wings (Wiki/Constants#Running_delay).</summary>
/// <remarks>Preserve. Building requires a waiting timer with countdown 0xA, so the next combination follows within the tone's ten frames and is adopted before the wings return.</remarks>
public sealed partial class UnauthoredBoostCadence : IStateGraphNode
{
    /// <summary>One per frame the tone ends on.</summary>
    public const int FrameCount = 10;

    public const int CountdownAfterAdvance = 0;

    /// <summary>The largest running delay a frame takes.</summary>
    public const int LongestDelay = 0xFFFF;

    /// <summary>Takes the wings' delays; the count of <see cref="FrameCount"/> must be waited out of the absent next combination.</summary>
    public void TakeDelaysLeftByWings(IReadOnlyList<int> wingDelays)
    {
        Ensure.NotNull(wingDelays, nameof(wingDelays));
        // Exactly FrameCount delays are needed, one per frame. A shorter or longer list is
        // rejected whole.
        if (wingDelays.Count != FrameCount)
        {
            throw new InvalidDataException($"The unauthored Speed Booster cadence takes {FrameCount} delays; the wings left {wingDelays.Count}.");
        }
        foreach (var delay in wingDelays)
        {
            // Each delay must fit 0 through 0xFFFF.
            if (delay is < 0 or > LongestDelay)
            {
                throw new InvalidDataException($"A running delay of {delay} ticks lies outside 0 through {LongestDelay}.");
            }
        }
        // This runs only after every check passes, so a rejected list keeps the previous delays.
        // ToArray copies the list.
        delays = wingDelays.ToArray();
    }

    /// <summary>What a frame's update writes; a counted frame repeats its last.</summary>
    public int Delay(int frame) => delays[Ensure.BetweenInclusive(0, FrameCount - 1, frame, nameof(frame))];

    /// <summary>
    /// Until delays are taken, every frame reads 0.
    /// </summary>
    private int[] delays = new int[FrameCount];
}

using System.Numerics;

namespace SuperMetroid.Core.Compatibility;

/// <summary>A recurring event that fires on the frames a global counter meets a period and a phase (Wiki/NMI).</summary>
/// <remarks>Preserve. NMI increments <c>nmi_frame_counter</c>; a cadence runs on those frames. The configurable interrupt divider's period is a power of two, so the timing is checked as <c>nmi_frame_counter &amp; (period - 1) == phase</c>.</remarks>
public readonly partial record struct UpdateCadence : IStateGraphNode
{
    public UpdateCadence(int period, int phase)
    {
        Period = Ensure.BetweenInclusive(1, 0x8000, period, nameof(period));
        // A power of two makes Period - 1 a mask. For example, period 8 and phase 3 is due at
        // counter 11, since 11 & 7 == 3.
        if (!BitOperations.IsPow2(period))
        {
            throw new ArgumentOutOfRangeException(nameof(period), period, "A counter cadence's period is a power of two.");
        }
        // A phase at or above Period could never match the mask.
        Phase = Ensure.BetweenInclusive(0, period - 1, phase, nameof(phase));
    }

    public int Period { get; }
    public int Phase { get; }

    /// <summary>Whether the counter is on a cadence frame.</summary>
    public bool IsDue(int counter) => (counter & (Period - 1)) == Phase;
}

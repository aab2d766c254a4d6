using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>The eight-frame cycle through which a zebetite pulses.</summary>
public readonly partial record struct ZebetitePulse : IStateGraphNode
{
    /// <summary>
    /// This sets both the step range, 0 to 7, and the number of entries in All.
    /// </summary>
    private const int PulseFrames = 8;

    /// <summary>
    /// The constructor is private, so steps come from All or from default, which is step 0.
    /// </summary>
    private ZebetitePulse(int step)
    {
        Step = step;
    }

    public int Step { get; }

    /// <summary>All eight pulse steps in their fixed animation order.</summary>
    public static IReadOnlyList<ZebetitePulse> All { get; } =
        [.. Enumerable.Range(0, PulseFrames).Select(step => new ZebetitePulse(step))];
}

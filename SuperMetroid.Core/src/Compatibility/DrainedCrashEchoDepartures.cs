using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// A Shinespark crash seeds the accumulator's step angles at departure and drains the table once before it keeps
/// turning at +$9CE2 per step. A pose with no table cannot crash; reading one past that table is a Shinespark at an
/// angle the table does not carry, and answering zero would arm a step that turns by nothing.
/// </summary>
public sealed partial class DrainedCrashEchoDepartures<TPose, TAngles> : IStateGraphNode where TAngles : struct
{
    private readonly IReadOnlyDictionary<TPose, TAngles> _departures;

    public DrainedCrashEchoDepartures(IReadOnlyDictionary<TPose, TAngles> departures)
    {
        _departures = Ensure.NotNull(departures);
    }

    /// <summary>The step angles read into a departing Shinespark's accumulator; absent poses read no table.</summary>
    public TAngles Departures(TPose pose)
    {
        // An absent pose throws instead of yielding default(TAngles), whose zero value would
        // otherwise pass as a real table.
        if (!_departures.TryGetValue(pose, out var departures))
            throw new ArgumentOutOfRangeException(nameof(pose), pose, "A Shinespark crash reads no departure angles past its table for this pose.");
        return departures;
    }
}

using System.Collections.Generic;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The disturbance behaviour a block carries over a level-data load, kept by what a disturbance of the block is read as.
/// </summary>
/// <typeparam name="TBehavior">The type of the per-reading disturbance behaviours.</typeparam>
/// <typeparam name="TReading">What a disturbance is read as.</typeparam>
public sealed class BlockParameterCarryOver<TBehavior, TReading>
    where TBehavior : class
{
    /// <summary>
    /// The map is held as given; each call looks a reading up in it.
    /// </summary>
    private readonly IReadOnlyDictionary<TReading, TBehavior> carrying;

    public BlockParameterCarryOver(IReadOnlyDictionary<TReading, TBehavior> carrying)
    {
        this.carrying = Ensure.NotNull(carrying, nameof(carrying));
        // Every kept behaviour is checked at construction, so Carrying never returns null for a
        // reading the map holds.
        foreach (TBehavior behavior in carrying.Values)
        {
            Ensure.NotNull(behavior, nameof(behavior));
        }
    }

    /// <summary>The disturbance behaviour kept for the given reading; a reading no behaviour holds is rejected.</summary>
    public TBehavior Carrying(TReading reading)
    {
        // A reading absent from the map throws rather than falling back to a default behaviour.
        if (!carrying.TryGetValue(reading, out TBehavior? behavior))
        {
            throw new System.ArgumentOutOfRangeException(nameof(reading), reading,
                "No kept block behaviour holds this reading.");
        }
        return behavior;
    }
}

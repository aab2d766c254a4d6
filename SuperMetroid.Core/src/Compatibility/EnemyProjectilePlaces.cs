using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Compatibility;

/// <summary>The place-index bookkeeping of enemy projectiles.</summary>
public sealed partial class EnemyProjectilePlaces
{
    /// <summary>The most projectiles a room can hold at once.</summary>
    public const int Capacity = 18;

    /// <summary>Visits the places from the highest index down to zero.</summary>
    public static IReadOnlyList<int> InRunOrder => RunOrder;
    /// <summary>
    /// This holds 17 down to 0. It is built once, shared by all callers and handed out read-only.
    /// </summary>
    private static readonly int[] RunOrder = Enumerable.Range(0, Capacity).Reverse().ToArray();

    /// <summary>The place of the latest recorded spawn, if any.</summary>
    public int? LatestSpawn { get; private set; }

    /// <summary>Records the place of the latest spawn; no place leaves it unset.</summary>
    internal void RecordSpawn (int? place)
    {
        // Null clears the record. A place outside 0 to Capacity - 1 fails the range check.
        LatestSpawn = place is { } taken ? Ensure.BetweenInclusive(0, Capacity - 1, taken, nameof(taken)) : null;
    }
}

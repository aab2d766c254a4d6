using System;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The sprite object slots the hardware allocates from the top of the table downward. Every effect actor -- both the Crumble
/// and the Squeeptank waterline -- takes a place here in its archetype's initialization routine and frees it with the deleter,
/// after which that spawn point's next attachment re-runs its archetype and allocates afresh from the same slot; the waterline
/// samples flood progress from its own position and radius and never reads another object's state.
/// </summary>
public sealed partial class EffectActorPlaces : IStateGraphNode
{
    internal const int PlaceCount = 32;

    private readonly bool[] _taken = new bool[PlaceCount];

    /// <summary>The walk claims the first free place from the top slot down; null when all are taken.</summary>
    internal TakenPlace? Take()
    {
        // Scans from 31 down, so the first Take on an empty table yields 31, then 30. A freed slot
        // is retaken before any lower free one.
        for (var number = PlaceCount - 1; number >= 0; number--)
        {
            if (_taken[number])
                continue;
            _taken[number] = true;
            return new TakenPlace(number);
        }

        // With all 32 taken, callers get null rather than an exception.
        return null;
    }

    /// <summary>The deleter frees the slot, returning the place number to the walk.</summary>
    internal void Free(TakenPlace place)
    {
        var number = Ensure.NotNull(place).Number;
        // Freeing a slot that is already free throws rather than passing silently.
        if (!_taken[number])
            throw new InvalidOperationException($"Effect-actor place {number} is not taken.");
        _taken[number] = false;
    }

    public sealed partial class TakenPlace : IStateGraphNode
    {
        internal TakenPlace(int number)
        {
            // TakenPlace records only the number, not which table issued it.
            Number = Ensure.BetweenInclusive(0, PlaceCount - 1, number);
        }

        /// <summary>The sprite-object slot number, 0 through 31.</summary>
        internal int Number { get; }
    }
}

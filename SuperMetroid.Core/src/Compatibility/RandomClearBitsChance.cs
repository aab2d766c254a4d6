using System.Collections.Immutable;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// A choice taken when every one of a run of single bits of the random number is clear; a single bit is a
/// <see cref="RandomChance"/> instead.
/// </summary>
public sealed partial class RandomClearBitsChance : IStateGraphNode
{
    readonly ImmutableArray<RandomChance> _bitsClear;

    RandomClearBitsChance(ImmutableArray<RandomChance> bitsClear) =>
        _bitsClear = bitsClear;

    /// <summary>The chance a run of single bits is all of them clear, the run one <see cref="RandomSampleField"/> per bit.</summary>
    public static RandomClearBitsChance WhenAllClear(params ReadOnlySpan<RandomSampleField> bits)
    {
        // A single bit is already a RandomChance. Requiring two or more keeps one way of writing
        // each chance.
        if (bits.Length < 2)
            throw new ArgumentException(
                $"A chance of clear bits needs two or more bits, not {bits.Length}; one bit is a RandomChance.",
                nameof(bits));

        ImmutableArray<RandomChance>.Builder clear = ImmutableArray.CreateBuilder<RandomChance>(bits.Length);

        foreach (RandomSampleField field in bits)
        {
            if (field.Width != 1)
                throw new ArgumentException(
                    $"A chance of clear bits reads single bits, not a {field.Width}-bit field.",
                    nameof(bits));

            // On a one-bit field the lowest single outcome is the value 0, so this chance is taken
            // only when that bit is clear.
            clear.Add(RandomChance.Lowest(1, field));
        }

        // MoveToImmutable needs the count to equal the capacity. Every bit either adds one chance
        // or throws, so the count matches bits.Length.
        return new(clear.MoveToImmutable());
    }

    /// <summary>Whether every one of the bits is clear in the random number.</summary>
    public bool IsTakenBy(int sample)
    {
        // Stops at the first set bit. Two bits give a chance of 1 in 4.
        foreach (RandomChance bit in _bitsClear)
            if (!bit.IsTakenBy(sample))
                return false;
        return true;
    }
}

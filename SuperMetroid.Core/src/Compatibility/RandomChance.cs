using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// A choice made by reading part of a random number: the highest or lowest few of the <see cref="Field"/>'s
/// outcomes.
/// </summary>
public readonly partial record struct RandomChance : IStateGraphNode
{
    internal RandomSampleField Field { get; }

    internal int TakingValues { get; }

    /// <summary>
    /// Lowest value taken. Both factories check the count against 1 through Outcomes - 1, so at
    /// least one outcome is taken and at least one is not.
    /// </summary>
    int First { get; }

    RandomChance(RandomSampleField field, int first, int takingValues)
    {
        Field = field;
        First = first;
        TakingValues = takingValues;
    }

    /// <summary>The lowest few of the field's outcomes.</summary>
    public static RandomChance Lowest(int values, RandomSampleField field) =>
        new(field, 0, Ensure.BetweenInclusive(1, field.Outcomes - 1, values, nameof(values)));

    /// <summary>The highest few of the field's outcomes.</summary>
    public static RandomChance Highest(int values, RandomSampleField field) =>
        new(field, field.Outcomes - Ensure.BetweenInclusive(1, field.Outcomes - 1, values, nameof(values)), values);

    /// <summary>Whether the random number takes this choice, reading the field's value.</summary>
    public bool IsTakenBy(int sample) => IsTakenAt(Field.Of(sample));

    /// <summary>
    /// Whether the random number takes this choice once the field's value is advanced by <paramref name="advancedBy"/>,
    /// wrapping within the field's outcomes.
    /// </summary>
    public bool IsTakenBy(int sample, int advancedBy) => IsTakenAt(Field.OfAdvancedBy(sample, advancedBy));

    /// <summary>
    /// Takes the values First through First + TakingValues - 1. With 8 outcomes, Highest(3) starts
    /// at 5 and takes 5, 6 and 7.
    /// </summary>
    bool IsTakenAt(int value) => value >= First && value - First < TakingValues;
}

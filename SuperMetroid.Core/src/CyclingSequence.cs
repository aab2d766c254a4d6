namespace SuperMetroid.Core;

/// <summary>
/// A place in a list that goes round: the entry after the last one is the first again.
/// </summary>
public readonly partial record struct CyclingSequence<T> : IStateGraphNode
{
    private CyclingSequence(IReadOnlyList<T> entries, int index)
    {
        Entries = entries;
        Index = index;
    }

    /// <summary>The entries gone round, in order.</summary>
    public IReadOnlyList<T> Entries { get; }

    /// <summary>Where in <see cref="Entries"/> the sequence stands.</summary>
    public int Index { get; }

    /// <summary>The entry the sequence stands at.</summary>
    public T Current => Entries[Index];

    /// <summary>The sequence moved on by one entry, back to the first after the last.</summary>
    public CyclingSequence<T> Next => new(Entries, (Index + 1) % Entries.Count);

    /// <summary>The sequence standing at the first of <paramref name="entries"/>.</summary>
    public static CyclingSequence<T> StartOf(IReadOnlyList<T> entries) => At(entries, 0);

    /// <summary>The sequence standing at entry <paramref name="index"/> of <paramref name="entries"/>.</summary>
    /// <exception cref="ArgumentException">There are no entries.</exception>
    /// <exception cref="ArgumentOutOfRangeException">The index lies outside the entries.</exception>
    public static CyclingSequence<T> At(IReadOnlyList<T> entries, int index)
    {
        if (Ensure.NotNull(entries, nameof(entries)).Count == 0)
        {
            throw new ArgumentException("A cycling sequence goes round one or more entries.", nameof(entries));
        }

        return new(entries, Ensure.BetweenInclusive(0, entries.Count - 1, index, nameof(index)));
    }
}

using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>A half-open ink range consumed by one logical Graphics Arranger block.</summary>
internal readonly partial record struct InkRange
{
    /// <summary>Creates a range from an explicit first ink and one-past-last ink.</summary>
    public InkRange(int First, int End)
    {
        // Both ends are stored exactly as given. An empty range has End equal to First, and it
        // enumerates no inks.
        this.First = First;
        this.End = End;
    }

    /// <summary>Inclusive first ink.</summary>
    public int First { get; init; }

    /// <summary>Exclusive one-past-last ink.</summary>
    public int End { get; init; }

    /// <summary>Creates a range from its inclusive first ink and count.</summary>
    internal static InkRange Run(int first, int count)
    {
        // End is one past the last ink, so Run(4, 3) covers inks 4, 5 and 6 and has End 7.
        return new InkRange(first, first + count);
    }

    /// <summary>Number of inks in the range.</summary>
    internal int Count => End - First;

    /// <summary>Ink indexes in natural logical order.</summary>
    internal IEnumerable<int> Inks => Enumerable.Range(First, Count);

    /// <summary>Splits the range into its first ink and one-past-last ink.</summary>
    public void Deconstruct(out int First, out int End)
    {
        First = this.First;
        End = this.End;
    }
}

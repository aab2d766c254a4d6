using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The identity of one encounter look combination.
/// </summary>
/// <remarks>
/// The looks are kept in the order given. The wrapped array is immutable, and
/// equality/hash-code are computed over its contents in that order.
/// </remarks>
internal sealed partial class EncounterLookCombination : IEquatable<EncounterLookCombination>
{
    private readonly ImmutableArray<ComposedLook> looks;

    /// <summary>
    /// ToArray copies the caller's sequence, so later changes to it cannot alter this identity; the
    /// wrap adds no second copy.
    /// </summary>
    internal EncounterLookCombination(IEnumerable<ComposedLook> looks) =>
        this.looks = ImmutableCollectionsMarshal.AsImmutableArray(Ensure.NotNull(looks, nameof(looks)).ToArray());

    public bool Equals(EncounterLookCombination? other) =>
        other is not null && looks.SequenceEqual(other.looks);

    public override bool Equals(object? obj) => Equals(obj as EncounterLookCombination);

    public override int GetHashCode()
    {
        HashCode hash = new();
        // Hashing in sequence order keeps the hash consistent with the order-sensitive Equals.
        foreach (ComposedLook look in looks) hash.Add(look);
        return hash.ToHashCode();
    }
}

/*
 * Snapshots a sequence as a read-only list whose equality and hash follow its items in order, so
 * lists built from equal items compare equal as keys or record members.
 */
using System.Collections;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>A read-only copy of a list that equals another when they hold equal items in the same order.</summary>
internal sealed class EquatableReadOnlyList<T>(IEnumerable<T> items) : IReadOnlyList<T>, IEquatable<EquatableReadOnlyList<T>>
{
    /// <summary>
    /// Copied once at construction, so later changes to the source sequence never reach this list.
    /// </summary>
    private readonly T[] _items = [.. items];

    public int Count => _items.Length;

    public T this[int index] => _items[index];

    public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)_items).GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>
    /// Compares item by item with the default comparer; a null other is unequal, and two empty
    /// lists are equal.
    /// </summary>
    public bool Equals(EquatableReadOnlyList<T>? other) =>
        other is not null && _items.AsSpan().SequenceEqual(other._items);

    public override bool Equals(object? obj) => Equals(obj as EquatableReadOnlyList<T>);

    public override int GetHashCode()
    {
        HashCode hash = new();
        // Adds items in order, matching Equals, so [1, 2] and [2, 1] usually hash differently.
        foreach (T item in _items)
            hash.Add(item);
        return hash.ToHashCode();
    }
}

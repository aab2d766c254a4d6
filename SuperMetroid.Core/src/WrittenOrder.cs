namespace SuperMetroid.Core;

/// <summary>
/// A collection's members given their order once, where one can
/// look up which place each member came in.
/// </summary>
/// <remarks>
/// Each member's place is kept as a number, so reading it needs no
/// search through the list.
/// </remarks>
public sealed partial class WrittenOrder<T> : IReadOnlyList<T>, IStateGraphNode where T : notnull {

    private readonly T[] members;
    private readonly Dictionary<T, int> places;

    public WrittenOrder(IReadOnlyList<T> order) {
        // The list is copied, so later changes to the given list cannot put members and places out
        // of step.
        members = Ensure.NotNull(order, nameof(order)).ToArray();
        places = new Dictionary<T, int>(members.Length);
        for (int i = 0; i < members.Length; i++) {
            // A repeated member would have two places, so the whole order is refused.
            if (!places.TryAdd(members[i], i)) {
                throw new ArgumentException($"The order lists {members[i]} twice.", nameof(order));
            }
        }
    }

    public int Count => members.Length;

    public T this[int index] => members[index];

    /// <summary>
    /// Where <paramref name="member"/> came.
    /// </summary>
    /// <exception cref="ArgumentException">Not one of them.</exception>
    public int PlaceOf(T member) => Ensure.Listed(places, member, nameof(member));

    /// <summary>
    /// The cast picks the array's generic enumerator.
    /// </summary>
    public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)members).GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

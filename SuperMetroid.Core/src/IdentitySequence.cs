/*
 * Keeps a copied array of enum members and a frozen map from each member back to its index, so
 * lookups work in both directions. A miss in either direction throws ArgumentOutOfRangeException.
 */
namespace SuperMetroid.Core;

using System.Collections.Frozen;
using System.Linq;

// The members of an enumeration in a fixed order, each with its position in that order.
internal sealed partial class IdentitySequence<T> : IStateGraphNode where T : struct, Enum
{
    readonly T[] _members;
    readonly FrozenDictionary<T, int> _positions;

    internal IdentitySequence(params T[] members)
    {
        _members = members.ToArray();
        _positions = Enumerable.Range(0, _members.Length).ToFrozenDictionary(position => _members[position]);
    }

    internal IReadOnlyList<T> Members => _members;

    /// <summary>
    /// The unsigned cast turns a negative position such as -1 into a value above any length, so one
    /// comparison rejects both ends.
    /// </summary>
    internal T At(int position) => (uint) position < (uint) _members.Length
        ? _members[position]
        : throw new ArgumentOutOfRangeException(nameof(position), position, $"No {typeof(T).Name} is at position {position}.");

    internal int PositionOf(T member) => _positions.TryGetValue(member, out var position)
        ? position
        : throw new ArgumentOutOfRangeException(nameof(member), member, $"{member} is not in the {typeof(T).Name} sequence.");
}

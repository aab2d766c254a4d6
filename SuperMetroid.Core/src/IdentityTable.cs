namespace SuperMetroid.Core;

using System.Collections.Frozen;
using System.Linq;

// Total over its enumeration by construction: a value is either supplied for every member or derived from
// every member, so a lookup cannot miss and an absence is an argument error. The values are frozen.
public sealed partial class IdentityTable<TIdentity, TValue> : IEnumerable<KeyValuePair<TIdentity, TValue>>, IStateGraphNode where TIdentity : struct, Enum
{
    readonly FrozenDictionary<TIdentity, TValue> values;

    public IdentityTable(IReadOnlyDictionary<TIdentity, TValue> values)
    {
        Ensure.NotNull(values, nameof(values));

        // Every declared member needs a value, and an enumeration with no members accepts any
        // dictionary.
        var unvalued = Enum.GetValues<TIdentity>().Where(member => !values.ContainsKey(member)).ToArray();

        if (unvalued.Length != 0)
            throw new ArgumentException($"The {typeof(TIdentity).Name} members {string.Join(", ", unvalued)} have no value.", nameof(values));

        // Frozen from a copy, so later changes to the caller's dictionary do not reach the table.
        this.values = values.ToFrozenDictionary();
    }

    /// <summary>
    /// valueOf is called once per declared member, here at construction and never on lookup.
    /// </summary>
    public IdentityTable(Func<TIdentity, TValue> valueOf) : this(Enum.GetValues<TIdentity>().ToDictionary(member => member, Ensure.NotNull(valueOf, nameof(valueOf)))) { }

    /// <summary>
    /// Only a value outside the declared members can miss here.
    /// </summary>
    public TValue this[TIdentity identity] => values[identity];

    public IEnumerable<TValue> Values => values.Values;

    public IEnumerator<KeyValuePair<TIdentity, TValue>> GetEnumerator() => ((IEnumerable<KeyValuePair<TIdentity, TValue>>) values).GetEnumerator();

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

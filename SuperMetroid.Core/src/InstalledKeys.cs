/*
 * Builds a frozen two-way map between every declared enum member and a non-empty string key. The
 * table is rejected if any member lacks a key or if two members share one. Of maps a member to its
 * key, and both TryParse overloads map a key back using ordinal, case-sensitive comparison.
 */
namespace SuperMetroid.Core;

using System.Collections.Frozen;
using System.Linq;

// Each member's key in the installed files, exactly one per member and all distinct.
public sealed partial class InstalledKeys<TIdentity> : IStateGraphNode where TIdentity : struct, Enum
{
    readonly FrozenDictionary<TIdentity, string> keys;
    readonly FrozenDictionary<string, TIdentity> identities;

    public InstalledKeys(IReadOnlyDictionary<TIdentity, string> keys)
    {
        Ensure.NotNull(keys, nameof(keys));

        foreach (var identity in Enum.GetValues<TIdentity>())
        {
            if (!keys.TryGetValue(identity, out var key) || string.IsNullOrEmpty(key))
                throw new ArgumentException($"The {typeof(TIdentity).Name} member {identity} has no installed key.", nameof(keys));
        }

        this.keys = keys.ToFrozenDictionary();
        // Grouping by key before freezing lets the error name the shared key; for example, two
        // members both mapped to "x" throw with 'x'.
        identities = keys
            .GroupBy(entry => entry.Value, StringComparer.Ordinal)
            .ToFrozenDictionary(
                group => group.Key,
                group => group.Count() == 1
                    ? group.Single().Key
                    : throw new ArgumentException($"Two {typeof(TIdentity).Name} members share the installed key '{group.Key}'.", nameof(keys)),
                StringComparer.Ordinal);
    }

    public IReadOnlyDictionary<TIdentity, string> ByIdentity => keys;

    public string Of(TIdentity identity) => keys[identity];

    public bool TryParse(ReadOnlySpan<char> key, out TIdentity identity)
    {
        // The span lookup works because the dictionary was frozen with StringComparer.Ordinal, so
        // it finds a key without first building a string.
        return identities.GetAlternateLookup<ReadOnlySpan<char>>().TryGetValue(key, out identity);
    }

    public bool TryParse(string key, out TIdentity identity)
    {
        if (key != null && identities.TryGetValue(key, out identity))
            return true;

        identity = default;
        return false;
    }
}

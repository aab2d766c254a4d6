/*
 * Maps 16-bit cartridge words to identity values in both directions. Both public constructors feed
 * pairs into one word-keyed table that rejects any word claimed twice. A reverse table then groups
 * each identity's words in ascending order. Decode turns a word into its identity or throws. Word
 * goes the other way only when the identity has exactly one word.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// One native identity domain and its cartridge words. A word has one enum; an enum may be named by
/// several aliases. Keeping both directions here prevents each reader from replacing any case it knows
/// with <c>default!</c>.
/// </summary>
internal sealed partial class NativeWordIdentities<TIdentity> : IStateGraphNode
{
    private readonly Dictionary<int, TIdentity> _identities;

    /// <summary>
    /// Inverting an identity-to-word map can give the same word to two identities, and the shared
    /// constructor reports that as a conflict.
    /// </summary>
    internal NativeWordIdentities(IReadOnlyDictionary<TIdentity, ushort> words)
        : this(words.Select(entry => KeyValuePair.Create(entry.Value, entry.Key)))
    {
    }

    internal NativeWordIdentities(IReadOnlyDictionary<ushort, TIdentity> identities)
        : this((IEnumerable<KeyValuePair<ushort, TIdentity>>)identities)
    {
    }

    private NativeWordIdentities(IEnumerable<KeyValuePair<ushort, TIdentity>> identities)
    {
        // Keys are int so Decode can look up an int word directly; a value outside 0..0xFFFF is
        // simply not found.
        _identities = new Dictionary<int, TIdentity>();
        foreach (var identity in identities)
        {
            if (!_identities.TryAdd(identity.Key, identity.Value))
                throw new InvalidDataException($"${identity.Key:X4} names both {_identities[identity.Key]} and {identity.Value}.");
        }

        WordsByIdentity = _identities
            .GroupBy(entry => entry.Value)
            .ToDictionary(
                group => group.Key,
                group => group.Select(entry => checked((ushort)entry.Key)).Order().ToArray());
    }

    internal IReadOnlyDictionary<TIdentity, ushort[]> WordsByIdentity { get; }

    internal TIdentity Decode(int word, string meaning)
    {
        if (!_identities.TryGetValue(word, out var identity))
            throw new InvalidDataException($"${word:X4} is not a {meaning} ({typeof(TIdentity).Name}).");
        return identity;
    }

    internal ushort Word(TIdentity identity)
    {
        if (!WordsByIdentity.TryGetValue(identity, out var words))
            throw new ArgumentOutOfRangeException(nameof(identity), identity, $"{identity} has no cartridge word.");
        // An aliased identity, such as one named by both $0001 and $0003, throws here rather than
        // picking one of its words.
        if (words.Length != 1)
            throw new InvalidOperationException($"{identity} is named by {words.Length} cartridge words ({string.Join(", ", words.Select(word => $"${word:X4}"))}), not one.");
        return words[0];
    }
}

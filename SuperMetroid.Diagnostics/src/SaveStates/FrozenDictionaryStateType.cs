/*
 * Saves a FrozenDictionary in the same layout as the mutable dictionary codec: comparer, count,
 * then each key followed by its value. Reading fills an ordinary Dictionary with the read comparer
 * and freezes it at the end. The result is registered under its reference id only after every
 * entry is in.
 */
using System.Collections.Frozen;
using System.Globalization;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>Saves and restores a <see cref="FrozenDictionary{TKey,TValue}"/>.</summary>
/// <typeparam name="TKey">The key type.</typeparam>
/// <typeparam name="TValue">The value type.</typeparam>
internal sealed class FrozenDictionaryStateType<TKey, TValue> : StateGraphType
    where TKey : notnull
{
    /// <param name="types">The graph's composite codecs.</param>
    public FrozenDictionaryStateType(StateGraphTypes types)
        : base(typeof(FrozenDictionary<TKey, TValue>), types) { }

    /// <inheritdoc />
    protected override string Named() => "System.Collections.Frozen.FrozenDictionary`2<" +
        Types.NameOf(typeof(TKey)) + "," + Types.NameOf(typeof(TValue)) + ">";

    /// <inheritdoc />
    internal override void Write(GraphWriter writer, object value)
    {
        FrozenDictionary<TKey, TValue> dictionary = (FrozenDictionary<TKey, TValue>)value;
        writer.Kind(PayloadKind.HashEntries);
        writer.Write(HashEntries.Saved(dictionary.Comparer));
        writer.Output.Write(dictionary.Count);
        foreach ((TKey key, TValue entry) in dictionary)
        {
            writer.WriteElement(key);
            writer.WriteElement(entry);
        }
    }

    /// <inheritdoc />
    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.HashEntries) throw UnexpectedKind(kind);
        // The comparer is read before the count because Write puts it first; it serves both the
        // temporary dictionary and the frozen copy.
        IEqualityComparer<TKey> comparer = reader.Read<IEqualityComparer<TKey>>();
        int count = reader.ReadLength("hash entry");
        // The count sizes the temporary dictionary up front; a count of zero yields an empty
        // frozen dictionary.
        Dictionary<TKey, TValue> entries = new(count, comparer);
        for (int i = 0; i < count; i++)
        {
            TKey key = HashEntries.Key<TKey>(reader, Name);
            // Entries are added as they are read, so a repeated key fails here rather than after
            // freezing.
            if (!entries.TryAdd(key, reader.ReadElement<TValue>())) throw HashEntries.Duplicate(Name, key);
        }
        return reader.Register(referenceId, entries.ToFrozenDictionary(comparer));
    }

    /// <inheritdoc />
    internal override void Visit(object value, IStateGraphChildren children)
    {
        int index = 0;
        foreach ((TKey key, TValue entry) in (FrozenDictionary<TKey, TValue>)value)
        {
            // Positions name the children, as in #0:key and #0:value for the first entry
            // enumerated.
            string i = index++.ToString(CultureInfo.InvariantCulture);
            children.Part("#" + i + ":key", key);
            children.Part("#" + i + ":value", entry);
        }
    }
}

/*
 * Saves a Dictionary as its comparer, a count and then each key followed by its value, and reads
 * them back in that order. Reading registers the empty dictionary under its reference id before
 * any entry is read, and postpones the inserts to the reader's deferred work. Visit and Version
 * then expose the entries and the count to the rest of the graph.
 */
using System.Globalization;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>Saves and restores a <see cref="Dictionary{TKey,TValue}"/>, restoring its comparer.</summary>
/// <typeparam name="TKey">The key type.</typeparam>
/// <typeparam name="TValue">The value type.</typeparam>
internal sealed class DictionaryStateType<TKey, TValue> : StateGraphType
{
    /// <param name="types">The graph's composite codecs.</param>
    public DictionaryStateType(StateGraphTypes types) : base(typeof(Dictionary<TKey, TValue>), types) { }

    /// <inheritdoc />
    protected override string Named() => "System.Collections.Generic.Dictionary`2<" +
        Types.NameOf(typeof(TKey)) + "," + Types.NameOf(typeof(TValue)) + ">";

    /// <inheritdoc />
    internal override void Write(GraphWriter writer, object value)
    {
        Dictionary<TKey, TValue> dictionary = (Dictionary<TKey, TValue>)value;
        writer.Kind(PayloadKind.HashEntries);
        // The comparer goes first because Read needs it to construct the dictionary before any
        // entry exists.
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
        Dictionary<TKey, TValue> dictionary = new(reader.Read<IEqualityComparer<TKey>>());
        // Registering before the entries lets an entry that refers back to this dictionary resolve
        // to this same instance.
        reader.Register(referenceId, dictionary);
        int count = reader.ReadLength("hash entry");
        TKey[] keys = new TKey[count];
        TValue[] values = new TValue[count];
        for (int i = 0; i < count; i++)
        {
            keys[i] = reader.ReadElement<TKey>();
            values[i] = reader.ReadElement<TValue>();
        }
        // Keys and values are only collected at this point; adding them waits until the reader
        // runs deferred work, and a repeated key then throws through HashEntries.Duplicate.
        reader.Defer(() =>
        {
            dictionary.EnsureCapacity(count);
            for (int i = 0; i < count; i++)
            {
                if (!dictionary.TryAdd(keys[i], values[i])) throw HashEntries.Duplicate(Name, keys[i]);
            }
        });
        return dictionary;
    }

    /// <inheritdoc />
    internal override void Visit(object value, IStateGraphChildren children)
    {
        int index = 0;
        foreach ((TKey key, TValue entry) in (Dictionary<TKey, TValue>)value)
        {
            // Children are named by enumeration position, so the third entry gives #2:key and
            // #2:value.
            string i = index++.ToString(CultureInfo.InvariantCulture);
            children.Part("#" + i + ":key", key);
            children.Part("#" + i + ":value", entry);
        }
    }

    /// <inheritdoc />
    internal override int? Version(object value) => ((Dictionary<TKey, TValue>)value).Count;
}

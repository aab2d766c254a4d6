/*
 * Saves and restores a ConcurrentDictionary as one node of the state graph. Write records the
 * payload kind, the key comparer, the entry count and then each key and value in turn. Read must
 * consume them in that same order. It registers the empty dictionary under its reference id before
 * reading any element, and it inserts the pairs only in a deferred step. Visit exposes every pair
 * as two named children.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;

namespace SuperMetroid.Diagnostics.SaveStates;

internal sealed class ConcurrentDictionaryStateType<TKey, TValue>
    : StateGraphType
    where TKey : notnull
{
    public ConcurrentDictionaryStateType(StateGraphTypes types)
        : base(typeof(ConcurrentDictionary<TKey, TValue>), types)
    {
    }

    protected override string Named()
        => "System.Collections.Concurrent.ConcurrentDictionary`2<"
            + Types.NameOf(typeof(TKey)) + "," + Types.NameOf(typeof(TValue)) + ">";

    internal override void Write(GraphWriter writer, object value)
    {
        var dictionary = (ConcurrentDictionary<TKey, TValue>)value;
        // ToArray takes a single snapshot, so the count written below always matches the number of
        // pairs written, even if another thread changes the dictionary meanwhile.
        var entries = dictionary.ToArray();
        writer.Kind(PayloadKind.HashEntries);
        writer.Write(HashEntries.Saved(dictionary.Comparer));
        writer.Output.Write(entries.Length);
        foreach (var entry in entries)
        {
            var (key, item) = entry;
            writer.WriteElement(key);
            writer.WriteElement(item);
        }
    }

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.HashEntries)
            throw UnexpectedKind(kind);
        // The comparer comes first, as in Write, so keys are later matched with the same equality
        // that was saved.
        var dictionary = new ConcurrentDictionary<TKey, TValue>(reader.Read<IEqualityComparer<TKey>>());
        // Registering before reading the elements lets a key or value that refers back to this
        // dictionary resolve to this instance.
        reader.Register(referenceId, dictionary);
        var count = reader.ReadLength("hash entry");
        var keys = new TKey[count];
        var values = new TValue[count];
        for (var index = 0; index < count; index++)
        {
            keys[index] = reader.ReadElement<TKey>();
            values[index] = reader.ReadElement<TValue>();
        }

        // Deferred insertion avoids calling user equality while the shared
        // reference resolver is still constructing this cyclic graph node.
        reader.Defer(() =>
        {
            for (var index = 0; index < count; index++)
                if (!dictionary.TryAdd(keys[index], values[index]))
                    throw HashEntries.Duplicate(Name, keys[index]!);
        });
        return dictionary;
    }

    internal override void Visit(object value, IStateGraphChildren children)
    {
        var entries = ((ConcurrentDictionary<TKey, TValue>)value).ToArray();
        for (var index = 0; index < entries.Length; index++)
        {
            var (key, item) = entries[index];
            // Entry index 2 yields the child names "#2:key" and "#2:value". The invariant culture
            // keeps these names the same on every locale.
            var entry = index.ToString(CultureInfo.InvariantCulture);
            children.Part("#" + entry + ":key", key);
            children.Part("#" + entry + ":value", item);
        }
    }
}

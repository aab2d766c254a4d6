/*
 * Saves an ImmutableDictionary as its key and value comparers, its count and its key/value pairs,
 * and rebuilds it through a builder that carries those comparers. Unlike HashSetStateType, keys
 * are hashed as soon as they are read, so HashEntries.Key rejects a key that is still being
 * restored. The dictionary is registered only after all its entries are added.
 */
namespace SuperMetroid.Diagnostics.SaveStates;
using System.Globalization;
using System.Collections.Immutable;
using System.Collections.Generic;
internal sealed class ImmutableDictionaryStateType<TKey, TValue> : StateGraphType
{
    public ImmutableDictionaryStateType(StateGraphTypes types) : base(typeof(ImmutableDictionary<TKey, TValue>), types)
    {
    }

    protected override string Named()
    {
        return "System.Collections.Immutable.ImmutableDictionary`2<" + Types.NameOf(typeof(TKey)) + "," + Types.NameOf(typeof(TValue)) + ">";
    }

    internal override void Write(GraphWriter writer, object value)
    {
        ImmutableDictionary<TKey, TValue> dictionary = (ImmutableDictionary<TKey, TValue>)value;
        writer.Kind(PayloadKind.HashEntries);
        // Both comparers the table was placed with are saved; a default one is
        // saved as null.
        writer.Write(HashEntries.Saved(dictionary.KeyComparer));
        writer.Write(HashEntries.Saved(dictionary.ValueComparer));
        writer.Output.Write(dictionary.Count);
        foreach ((TKey key, TValue item) in dictionary)
        {
            writer.WriteElement(key);
            writer.WriteElement(item);
        }
    }
    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.HashEntries)
        {
            throw UnexpectedKind(kind);
        }
        // Comparers saved as null, which stand for the defaults, make WithComparers use the
        // default comparers.
        IEqualityComparer<TKey>? keyComparer = reader.Read<IEqualityComparer<TKey>>();
        IEqualityComparer<TValue>? valueComparer = reader.Read<IEqualityComparer<TValue>>();
        ImmutableDictionary<TKey, TValue>.Builder builder = ImmutableDictionary<TKey, TValue>.Empty
            .WithComparers(keyComparer, valueComparer).ToBuilder();
        int count = reader.ReadLength("hash entry");
        for (int index = 0; index < count; index++)
        {
            TKey key = HashEntries.Key<TKey>(reader, Name);
            // A key that is already present makes TryAdd return false, which is raised as a
            // duplicate.
            if (!builder.TryAdd(key, reader.ReadElement<TValue>()))
            {
                throw HashEntries.Duplicate(Name, key!);
            }
        }
        return reader.Register(referenceId, builder.ToImmutable());
    }
    internal override void Visit(object value, IStateGraphChildren children)
    {
        int index = 0;
        foreach ((TKey key, TValue item) in (ImmutableDictionary<TKey, TValue>)value)
        {
            int number = index++;
            // Each pair gives two parts, such as "#0:key" and "#0:value".
            string label = "#" + number.ToString(CultureInfo.InvariantCulture);
            children.Part(label + ":key", key);
            children.Part(label + ":value", item);
        }
    }
}

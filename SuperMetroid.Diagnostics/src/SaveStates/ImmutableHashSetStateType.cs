/*
 * Saves an ImmutableHashSet<T> as its comparer, its count and its items. Reading rebuilds it
 * through a builder that uses that comparer and registers the set once every item has been added.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Diagnostics.SaveStates;

internal sealed class ImmutableHashSetStateType<T> : StateGraphType
{
    public ImmutableHashSetStateType(StateGraphTypes types) : base(typeof(ImmutableHashSet<T>), types)
    {
    }

    protected override string Named()
    {
        return "System.Collections.Immutable.ImmutableHashSet`1<" + Types.NameOf(typeof(T)) + ">";
    }

    internal override void Write(GraphWriter writer, object value)
    {
        ImmutableHashSet<T> items = (ImmutableHashSet<T>)value;
        writer.Kind(PayloadKind.HashEntries);
        writer.Write(HashEntries.Saved(items.KeyComparer));
        writer.Output.Write(items.Count);
        foreach (T item in items)
        {
            writer.WriteElement(item);
        }
    }
    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.HashEntries)
        {
            throw UnexpectedKind(kind);
        }
        ImmutableHashSet<T>.Builder builder = ImmutableHashSet<T>.Empty
            .WithComparer(reader.Read<IEqualityComparer<T>>()).ToBuilder();
        int count = reader.ReadLength("hash entry");
        for (int index = 0; index < count; index++)
        {
            // The builder hashes each item at once, so HashEntries.Key refuses an item that is
            // still being restored, and Add returning false marks a duplicate.
            T item = HashEntries.Key<T>(reader, Name);
            if (!builder.Add(item))
            {
                throw HashEntries.Duplicate(Name, item!);
            }
        }
        return reader.Register(referenceId, builder.ToImmutable());
    }
    internal override void Visit(object value, IStateGraphChildren children)
    {
        // Items are numbered in the set's enumeration order.
        int index = 0;
        foreach (T item in (ImmutableHashSet<T>)value)
        {
            children.Element(index++, item);
        }
    }
}

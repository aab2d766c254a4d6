/*
 * Saves a HashSet<T> as its comparer, its count and its items. Reading registers the empty set at
 * once but adds the items only after the whole graph is read, through a fill queued with Defer, so
 * hashing sees completed fields. Version reports the item count.
 */
namespace SuperMetroid.Diagnostics.SaveStates;
internal sealed class HashSetStateType<T> : StateGraphType
{
    public HashSetStateType(StateGraphTypes types) : base(typeof(HashSet<T>), types)
    {
    }
    protected override string Named()
    {
        return "System.Collections.Generic.HashSet`1<" + Types.NameOf(typeof(T)) + ">";
    }

    internal override void Write(GraphWriter writer, object value)
    {
        HashSet<T> hs = (HashSet<T>)value;
        writer.Kind(PayloadKind.HashEntries);
        writer.Write(HashEntries.Saved(hs.Comparer));
        writer.Output.Write(hs.Count);
        foreach (T item in hs)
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

        // A default comparer was saved as null, and a null comparer gives the new set the default
        // one.
        HashSet<T> hs = new(reader.Read<IEqualityComparer<T>>());
        reader.Register(referenceId, hs);
        // Items are read into an array now, while the stream is positioned on them, and kept until
        // the deferred fill adds them.
        T[] items = new T[reader.ReadLength("hash entry")];
        for (int index = 0; index < items.Length; index++)
        {
            items[index] = reader.ReadElement<T>();
        }
        // Items are added once the whole graph is read, when their fields are
        // complete.
        reader.Defer(() =>
        {
            hs.EnsureCapacity(items.Length);
            foreach (T item in items)
            {
                // An item equal to an earlier one in this process makes Add return false, which is
                // raised as an error rather than dropping the item.
                if (!hs.Add(item))
                {
                    throw HashEntries.Duplicate(Name, item!);
                }
            }
        });
        return hs;
    }

    internal override void Visit(object value, IStateGraphChildren children)
    {
        int index = 0;
        foreach (T item in (HashSet<T>)value)
        {
            children.Element(index++, item);
        }
    }

    internal override int? Version(object value)
    {
        return ((HashSet<T>)value).Count;
    }
}

/*
 * Saves a FrozenSet as its comparer, a count and each member. It is rebuilt by collecting the
 * members into a HashSet with the read comparer and then freezing that set. The set is registered
 * under its reference id only after every member has been read.
 */
using System.Collections.Frozen;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>Saves and restores a <see cref="FrozenSet{T}"/>.</summary>
/// <typeparam name="T">The element type.</typeparam>
internal sealed class FrozenSetStateType<T> : StateGraphType where T : notnull
{
    /// <param name="types">The graph's composite codecs.</param>
    public FrozenSetStateType(StateGraphTypes types) : base(typeof(FrozenSet<T>), types) { }

    /// <inheritdoc />
    protected override string Named() => "System.Collections.Frozen.FrozenSet`1<" + Types.NameOf(typeof(T)) + ">";

    /// <inheritdoc />
    internal override void Write(GraphWriter writer, object value)
    {
        FrozenSet<T> set = (FrozenSet<T>)value;
        writer.Kind(PayloadKind.HashEntries);
        writer.Write(HashEntries.Saved(set.Comparer));
        writer.Output.Write(set.Count);
        foreach (T member in set) writer.WriteElement(member);
    }

    /// <inheritdoc />
    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.HashEntries) throw UnexpectedKind(kind);
        // The comparer comes before the count because Write puts it first, and it is used both for
        // duplicate checks and for the frozen result.
        IEqualityComparer<T> comparer = reader.Read<IEqualityComparer<T>>();
        int count = reader.ReadLength("hash entry");
        HashSet<T> members = new(count, comparer);
        for (int i = 0; i < count; i++)
        {
            T member = HashEntries.Key<T>(reader, Name);
            // Add returns false for a member already present under the read comparer, which throws
            // through HashEntries.Duplicate.
            if (!members.Add(member)) throw HashEntries.Duplicate(Name, member);
        }
        return reader.Register(referenceId, members.ToFrozenSet(comparer));
    }

    /// <inheritdoc />
    internal override void Visit(object value, IStateGraphChildren children)
    {
        int index = 0;
        // Members are reported as indexed elements, numbered in enumeration order starting at
        // zero.
        foreach (T member in (FrozenSet<T>)value) children.Element(index++, member);
    }
}

/*
 * Node keeps each type's write, create and visit delegates, so RoundTrip can write a value through
 * the recording writer and rebuild it from a reader that replays that same list. The writer adds
 * one entry per field header and fills in its value on the next write. Reading back must therefore
 * follow the order in which the values were written.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Tests.StateGraph;

/// <summary>
/// Test doubles for the state-graph interfaces: a registry that records what it is told, a writer
/// that records each field and value, and a reader that plays those values back, checking each
/// field key against the one written.
/// </summary>
internal sealed class RecordingRegistry : IStateGraphRegistry
{
    /// <summary>
    /// Begin returns true only the first time a type is seen, as HashSet.Add does, so repeat
    /// registrations can be told apart.
    /// </summary>
    private readonly HashSet<Type> begun = [];

    public List<string> Calls { get; } = [];

    public Dictionary<Type, StateGraphName> Names { get; } = [];

    /// <summary>
    /// Each entry holds the write, create and visit delegates in that order, and RoundTrip uses
    /// indexes 0 and 1.
    /// </summary>
    public Dictionary<Type, Delegate[]> Nodes { get; } = [];

    public bool Begin(Type type) => begun.Add(type);

    public void Name(Type type, StateGraphName name)
    {
        // A later registration for the same type overwrites the earlier name instead of throwing.
        Names[type] = name;
        Calls.Add("Name " + name.Declared);
    }

    public void Node<T>(StateGraphName name, Action<IStateGraphWriter, T> write, Func<IStateGraphReader, T> create, Action<T, IStateGraphVisitor> visit, string? packedSchema = null)
    {
        Names[typeof(T)] = name;
        Nodes[typeof(T)] = [write, create, visit];
        Calls.Add("Node " + name.Declared);
    }

    public (List<(string Field, object? Value)> Written, T Restored) RoundTrip<T>(T value)
    {
        RecordingWriter writer = new();
        ((Action<IStateGraphWriter, T>)Nodes[typeof(T)][0])(writer, value);
        // The reader gets the same list instance, so restoring replays exactly the entries
        // written, and a mismatched field key fails the test.
        return (writer.Written, ((Func<IStateGraphReader, T>)Nodes[typeof(T)][1])(new ReplayReader(writer.Written)));
    }

    /// <summary>
    /// From here on, members only add a label to Calls. Generic kinds log only the simple name of
    /// their first type argument, so two dictionaries with the same key type log identically.
    /// </summary>
    public void Enum<TEnum>(StateGraphName name, bool flags) where TEnum : struct, System.Enum => Calls.Add("Enum " + name.Declared);
    public void Array<T>() => Calls.Add("Array " + typeof(T).Name);
    public void Grid<T>() => Calls.Add("Grid " + typeof(T).Name);
    public void ReadOnlyMemory<T>() => Calls.Add("ReadOnlyMemory " + typeof(T).Name);
    public void List<T>() => Calls.Add("List " + typeof(T).Name);
    public void Queue<T>() => Calls.Add("Queue " + typeof(T).Name);
    public void HashSet<T>() => Calls.Add("HashSet " + typeof(T).Name);
    public void Dictionary<TKey, TValue>() => Calls.Add("Dictionary " + typeof(TKey).Name);
    public void ConcurrentDictionary<TKey, TValue>() => Calls.Add("ConcurrentDictionary " + typeof(TKey).Name);
    public void ImmutableArray<T>() => Calls.Add("ImmutableArray " + typeof(T).Name);
    public void ImmutableDictionary<TKey, TValue>() => Calls.Add("ImmutableDictionary " + typeof(TKey).Name);
    public void ImmutableHashSet<T>() => Calls.Add("ImmutableHashSet " + typeof(T).Name);
    public void FrozenDictionary<TKey, TValue>() => Calls.Add("FrozenDictionary " + typeof(TKey).Name);
    public void FrozenSet<T>() => Calls.Add("FrozenSet " + typeof(T).Name);
    public void ReadOnlyCollection<T>() => Calls.Add("ReadOnlyCollection " + typeof(T).Name);
    public void Unheld<T>() where T : class => Calls.Add("Unheld " + typeof(T).Name);
    public void Comparer<T>() => Calls.Add("Comparer " + typeof(T).Name);
    public void Lazy<T>() => Calls.Add("Lazy " + typeof(T).Name);
    public void KeyValuePair<TKey, TValue>() => Calls.Add("KeyValuePair " + typeof(TKey).Name);
    public void Sequence<T>() => Calls.Add("Sequence " + typeof(T).Name);
    public void Map<TKey, TValue>() => Calls.Add("Map " + typeof(TKey).Name);
    public void Set<T>() => Calls.Add("Set " + typeof(T).Name);
    public void Method<TDelegate>(string name, Func<object, TDelegate> create) where TDelegate : Delegate => Calls.Add("Method " + name);
    public void Catalog(Type catalog, StateGraphName type, IReadOnlyList<StateGraphCatalogMember> members) => Calls.Add("Catalog " + type.Declared);
}

internal sealed class RecordingWriter : IStateGraphWriter
{
    public List<(string Field, object? Value)> Written { get; } = [];

    /// <summary>
    /// The count goes in under the key "#", and ReplayReader.Fields checks it for equality.
    /// </summary>
    public void Fields(int count) => Written.Add(("#", count));
    /// <summary>
    /// A field header starts with a null value, which the next write fills in.
    /// </summary>
    public void Field(StateGraphField field) => Written.Add((field.Name, null));
    public void Write(object? value) => Set(value);
    public void WriteScalar<T>(T value) where T : unmanaged => Set(value);
    public void WriteEnum<TEnum>(TEnum value) where TEnum : struct, Enum => Set(value);
    public void WriteValue<T>(T value) where T : struct => Set(value);

    /// <summary>
    /// Each write replaces the value of the last entry, so two writes after one header keep only
    /// the second. A write straight after Fields replaces the count, and a write into an empty list
    /// throws.
    /// </summary>
    private void Set(object? value) => Written[^1] = (Written[^1].Field, value);
}

internal sealed class ReplayReader(List<(string Field, object? Value)> written) : IStateGraphReader
{
    /// <summary>
    /// Index of the next entry to consume. Fields and Read advance it, but Field only looks at the
    /// entry.
    /// </summary>
    private int next;

    public void Fields(int count) => Assert.Equal(("#", (object?)count), written[next++]);
    /// <summary>
    /// Field checks the key without advancing, so the Read that follows consumes the same entry.
    /// </summary>
    public void Field(StateGraphField field) => Assert.Equal(written[next].Field, field.Name);
    /// <summary>
    /// Created instances are ignored; nothing in this reader looks them up again.
    /// </summary>
    public void Created(object instance) { }
    /// <summary>
    /// Casts the stored boxed value back, so the requested type must match the written one, for
    /// example an int read for a WriteScalar&lt;int&gt;.
    /// </summary>
    public T Read<T>() => (T)written[next++].Value!;
    public T Argument<T>(int ordinal, int count, StateGraphField field, out T value)
    {
        // The first argument, with ordinal 0, also consumes the "#" count entry, to match a writer
        // that called Fields before its first Field.
        if (ordinal == 0)
        {
            Fields(count);
        }

        Field(field);
        return value = Read<T>();
    }

    /// <summary>
    /// Fixed consumes the next value and requires it to equal the value the caller already holds.
    /// </summary>
    public void Fixed<T>(T current) => Assert.Equal(current, Read<T>());
    public T ReadScalar<T>() where T : unmanaged => Read<T>();
    public TEnum ReadEnum<TEnum>() where TEnum : struct, Enum => Read<TEnum>();
}

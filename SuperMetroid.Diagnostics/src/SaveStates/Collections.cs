/*
 * Formats the framework's list, queue, stack, read-only collection, key-value pair, lazy and
 * read-only memory types for the debugger state graph. Each Write marks a payload kind, then
 * writes a length and the elements through the GraphWriter. Each Read checks that same kind before
 * rebuilding the container. A reference container is registered under its id before any element is
 * read, so the id already names the new instance while its elements are rebuilt. Visit hands each
 * element or named part to the children callback, and the list, queue and stack report their count
 * as Version.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SuperMetroid.Diagnostics.SaveStates;

// --------------------------------------------------------------------------
// Framework containers: each writes its entries in order and reads them back
// so that the rebuilt container holds them in the same order.
// --------------------------------------------------------------------------

internal sealed class ListStateType<T> : StateGraphType
{
    public ListStateType(StateGraphTypes types) : base(typeof(List<T>), types) { }

    /// <summary>
    /// True only when T is a reference type or a struct holding references, so a List&lt;int&gt;
    /// reports that it reaches no other objects.
    /// </summary>
    internal override bool ReachesObjects => RuntimeHelpers.IsReferenceOrContainsReferences<T>();
    protected override string Named() => "System.Collections.Generic.List`1<" + Types.NameOf(typeof(T)) + ">";

    internal override void Write(GraphWriter writer, object value)
    {
        var list = (List<T>)value;
        writer.Kind(PayloadKind.Sequence);
        // Capacity goes first so Read can allocate the same capacity before the count. For
        // example, a list of capacity 8 holding 3 items writes 8, then 3, then the three elements.
        writer.Output.Write(list.Capacity);
        writer.Output.Write(list.Count);
        foreach (var element in list) writer.WriteElement(element);
    }

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.Sequence) throw UnexpectedKind(kind);
        var list = new List<T>(reader.ReadLength("list capacity"));
        // Registered before any element is read, matching the order Write used for capacity, count
        // and elements.
        reader.Register(referenceId, list);
        var count = reader.ReadLength("list");
        for (var index = 0; index < count; index++) list.Add(reader.ReadElement<T>());
        return list;
    }

    internal override void Visit(object value, IStateGraphChildren children)
    {
        var list = (List<T>)value;
        for (var index = 0; index < list.Count; index++) children.Element(index, list[index]);
    }

    /// <summary>
    /// Count serves as the version, so adding or removing an element changes it, while replacing
    /// one in place does not.
    /// </summary>
    internal override int? Version(object value) => ((List<T>)value).Count;
}

internal sealed class QueueStateType<T> : StateGraphType
{
    public QueueStateType(StateGraphTypes types) : base(typeof(Queue<T>), types) { }

    protected override string Named() => "System.Collections.Generic.Queue`1<" + Types.NameOf(typeof(T)) + ">";

    internal override void Write(GraphWriter writer, object value)
    {
        var queue = (Queue<T>)value;
        writer.Kind(PayloadKind.Sequence);
        writer.Output.Write(queue.Count);
        // A queue enumerates from its head, so elements go out in dequeue order and Read's Enqueue
        // calls restore the same head.
        foreach (T element in queue) writer.WriteElement(element);
    }

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.Sequence) throw UnexpectedKind(kind);
        var count = reader.ReadLength("queue");
        var queue = new Queue<T>(count);
        reader.Register(referenceId, queue);
        for (var index = 0; index < count; index++) queue.Enqueue(reader.ReadElement<T>());
        return queue;
    }

    internal override void Visit(object value, IStateGraphChildren children)
    {
        var index = 0;
        foreach (T element in (Queue<T>)value) children.Element(index++, element);
    }

    internal override int? Version(object value) => ((Queue<T>)value).Count;
}

internal sealed class StackStateType<T> : StateGraphType
{
    public StackStateType(StateGraphTypes types) : base(typeof(Stack<T>), types) { }

    protected override string Named() => "System.Collections.Generic.Stack`1<" + Types.NameOf(typeof(T)) + ">";

    internal override void Write(GraphWriter writer, object value)
    {
        var stack = (Stack<T>)value;
        writer.Kind(PayloadKind.Sequence);
        writer.Output.Write(stack.Count);
        // A stack enumerates from its top down, so the top element is written first.
        foreach (T element in stack) writer.WriteElement(element);
    }

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.Sequence) throw UnexpectedKind(kind);
        var count = reader.ReadLength("stack");
        var stack = new Stack<T>(count);
        reader.Register(referenceId, stack);
        // Elements are buffered because the first one read is the top and must be pushed last. For
        // a stack built by pushing 1, 2, 3, the file holds 3, 2, 1; the loop below pushes 1, 2, 3
        // and leaves 3 on top again.
        var elements = new T[count];
        for (var index = 0; index < count; index++) elements[index] = reader.ReadElement<T>();
        for (var index = count - 1; index >= 0; index--) stack.Push(elements[index]);
        return stack;
    }

    internal override void Visit(object value, IStateGraphChildren children)
    {
        var index = 0;
        foreach (T element in (Stack<T>)value) children.Element(index++, element);
    }

    /// <summary>
    /// Like the list and queue, the count is the version, so pushes and pops change it.
    /// </summary>
    internal override int? Version(object value) => ((Stack<T>)value).Count;
}

internal sealed class ReadOnlyCollectionStateType<T> : StateGraphType
{
    public ReadOnlyCollectionStateType(StateGraphTypes types) : base(typeof(ReadOnlyCollection<T>), types) { }

    protected override string Named() => "System.Collections.ObjectModel.ReadOnlyCollection`1<" + Types.NameOf(typeof(T)) + ">";

    internal override void Write(GraphWriter writer, object value)
    {
        var held = (ReadOnlyCollection<T>)value;
        writer.Kind(PayloadKind.Sequence);
        writer.Output.Write(held.Count);
        foreach (T element in held) writer.WriteElement(element);
    }

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.Sequence) throw UnexpectedKind(kind);
        // ReadOnlyCollection wraps the array rather than copying it, so the collection can be
        // registered while the array is still empty and still shows the elements filled in
        // afterwards.
        var elements = new T[reader.ReadLength("read-only collection")];
        var collection = new ReadOnlyCollection<T>(elements);
        reader.Register(referenceId, collection);
        for (var index = 0; index < elements.Length; index++) elements[index] = reader.ReadElement<T>();
        return collection;
    }

    internal override void Visit(object value, IStateGraphChildren children)
    {
        var held = (ReadOnlyCollection<T>)value;
        for (var index = 0; index < held.Count; index++) children.Element(index, held[index]);
    }
}

internal sealed class KeyValuePairStateType<TKey, TValue> : StateGraphType
{
    public KeyValuePairStateType(StateGraphTypes types) : base(typeof(KeyValuePair<TKey, TValue>), types) { }

    protected override string Named() =>
        "System.Collections.Generic.KeyValuePair`2<" + Types.NameOf(typeof(TKey)) + "," + Types.NameOf(typeof(TValue)) + ">";

    internal override void Write(GraphWriter writer, object value)
    {
        var pair = (KeyValuePair<TKey, TValue>)value;
        // No length is written: exactly two elements follow, key then value.
        writer.Kind(PayloadKind.Sequence);
        writer.WriteElement(pair.Key);
        writer.WriteElement(pair.Value);
    }

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.Sequence) throw UnexpectedKind(kind);
        // The pair is not registered under the reference id. C# evaluates constructor arguments
        // left to right, so the key is read before the value, matching Write.
        return new KeyValuePair<TKey, TValue>(reader.ReadElement<TKey>(), reader.ReadElement<TValue>());
    }

    internal override void Visit(object value, IStateGraphChildren children)
    {
        var pair = (KeyValuePair<TKey, TValue>)value;
        children.Part("key", pair.Key);
        children.Part("value", pair.Value);
    }
}

internal sealed class LazyStateType<T> : StateGraphType
{
    public LazyStateType(StateGraphTypes types) : base(typeof(Lazy<T>), types) { }

    protected override string Named() => "System.Lazy`1<" + Types.NameOf(typeof(T)) + ">";

    internal override void Write(GraphWriter writer, object value)
    {
        writer.Kind(PayloadKind.Lazy);
        // Reading Value runs the factory if the value was not yet created, so writing a lazy
        // always forces it.
        writer.WriteElement(((Lazy<T>)value).Value);
    }

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.Lazy) throw UnexpectedKind(kind);
        // The factory reads from this holder, so the Lazy can be built and registered before its
        // value has been read.
        var restored = new RestoredValue();
        var lazy = new Lazy<T>(() => restored.Value);
        reader.Register(referenceId, lazy);
        restored.Value = reader.ReadElement<T>();
        // Forcing the value here leaves the restored lazy already created with the element just
        // read, so IsValueCreated is true and no caller triggers the factory later.
        _ = lazy.Value;
        return lazy;
    }

    internal override bool IsLazy => true;

    internal override object? LazyValue(object value, bool force)
    {
        var lazy = (Lazy<T>)value;
        // Without force, an uncreated lazy yields null and its factory stays unrun; with force, or
        // once created, Value is returned.
        return !force && !lazy.IsValueCreated ? null : lazy.Value;
    }

    internal override void Visit(object value, IStateGraphChildren children)
    {
        var lazy = (Lazy<T>)value;
        // Only a created value is reported, so visiting never runs the factory.
        if (lazy.IsValueCreated) children.Part("=value", lazy.Value);
    }

    /// <summary>
    /// Slot shared by the factory closure and Read; Value stays default until the element has been
    /// read.
    /// </summary>
    private sealed class RestoredValue { public T? Value { get; set; } }
}

internal sealed class ReadOnlyMemoryStateType<T> : StateGraphType
{
    public ReadOnlyMemoryStateType(StateGraphTypes types) : base(typeof(ReadOnlyMemory<T>), types) { }

    internal override bool ReachesObjects => RuntimeHelpers.IsReferenceOrContainsReferences<T>();
    protected override string Named() => "System.ReadOnlyMemory`1<" + Types.NameOf(typeof(T)) + ">";

    internal override void Write(GraphWriter writer, object value)
    {
        var memory = (ReadOnlyMemory<T>)value;
        // Only memory backed by an array can be stored; any other backing store throws
        // NotSupportedException.
        if (!MemoryMarshal.TryGetArray(memory, out var segment))
            throw new NotSupportedException("Debugger state cannot hold a " + Name + " over memory that is no array.");
        writer.Kind(PayloadKind.Sequence);
        // The whole backing array is written as an object, followed by the window into it. For
        // example, memory over elements 2 to 4 of a ten-element array writes the array, then 2 and
        // 3.
        writer.Write(segment.Array);
        writer.Output.Write(segment.Offset);
        writer.Output.Write(segment.Count);
    }

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.Sequence) throw UnexpectedKind(kind);
        var array = reader.Read<T[]>();
        var offset = reader.ReadLength("memory offset");
        var count = reader.ReadLength("memory length");
        // A null array yields an empty default memory. Otherwise the window is rebuilt over the
        // array read, and the ReadOnlyMemory constructor range-checks offset and count against it.
        return array is null ? new ReadOnlyMemory<T>() : new ReadOnlyMemory<T>(array, offset, count);
    }

    internal override void Visit(object value, IStateGraphChildren children)
    {
        var memory = (ReadOnlyMemory<T>)value;
        // The backing array is the single part, named "=array"; the offset and count are not
        // visited.
        if (MemoryMarshal.TryGetArray(memory, out var segment)) children.Part("=array", segment.Array);
    }
}

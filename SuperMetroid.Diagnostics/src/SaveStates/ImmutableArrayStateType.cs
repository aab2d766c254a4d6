/*
 * Saves an ImmutableArray<T> in one of two forms. When its elements pack, ArrayStateType<T> writes
 * it as a packed array; otherwise it is a sequence of a default flag, a length and each element.
 * Reading accepts either form. Visit reports each element unless the array is default.
 */
namespace SuperMetroid.Diagnostics.SaveStates;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
internal sealed class ImmutableArrayStateType<T> : StateGraphType
{
    public ImmutableArrayStateType(StateGraphTypes types) : base(typeof(ImmutableArray<T>), types)
    {
    }
    internal override bool ReachesObjects
    {
        get { return RuntimeHelpers.IsReferenceOrContainsReferences<T>(); }
    }
    protected override string Named()
    {
        return "System.Collections.Immutable.ImmutableArray`1<" + Types.NameOf(typeof(T)) + ">";
    }

    internal override void Write(GraphWriter writer, object value)
    {
        ImmutableArray<T> items = (ImmutableArray<T>)value;
        // Packable elements travel as a packed array. A default array is never
        // packed, so it keeps its default state.
        if (!items.IsDefault && ArrayStateType<T>.PackedNode(Types) is not null)
        {
            ArrayStateType<T>.WritePacked(writer, items.AsSpan());
            return;
        }

        writer.Kind(PayloadKind.Sequence);
        // The flag lets a default array, which has no length, come back as default rather than as
        // empty.
        writer.Output.Write(items.IsDefault);
        if (items.IsDefault)
        {
            return;
        }
        writer.Output.Write(items.Length);
        foreach (T item in items)
        {
            writer.WriteElement(item);
        }
    }
    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        // A packed payload is accepted only when this build can also pack T; otherwise reading
        // falls through to the kind check and fails.
        if (kind == PayloadKind.PackedArray && ArrayStateType<T>.PackedNode(Types) is { } typeFor)
        {
            T[] packed = new T[reader.ReadLength("immutable array")];
            ArrayStateType<T>.ReadPacked(reader, typeFor, Name, packed);
            return ImmutableArray.Create(packed);
        }

        if (kind != PayloadKind.Sequence)
        {
            throw UnexpectedKind(kind);
        }
        if (reader.Input.ReadBoolean())
        {
            return default(ImmutableArray<T>);
        }
        int length = reader.ReadLength("immutable array");
        // The builder's capacity is the saved length and the loop adds exactly that many elements,
        // which MoveToImmutable requires.
        ImmutableArray<T>.Builder builder = ImmutableArray.CreateBuilder<T>(length);
        for (int index = 0; index < length; index++)
        {
            builder.Add(reader.ReadElement<T>());
        }
        return builder.MoveToImmutable();
    }
    internal override void Visit(object value, IStateGraphChildren children)
    {
        ImmutableArray<T> items = (ImmutableArray<T>)value;
        if (items.IsDefault)
        {
            return;
        }
        for (int index = 0; index < items.Length; index++)
        {
            children.Element(index, items[index]);
        }
    }
}

/*
 * Adapts a type's own write, create and visit delegates to the state graph. The full format marks
 * the payload as Fields and lets the write delegate emit the fields. Reading checks that kind and
 * brackets the create delegate between BeginCreate and EndCreate on the reader. The packed path
 * calls the same delegates directly with a PackedWriter or PackedReader, without a kind marker. A
 * null create delegate marks a type that cannot be rebuilt, and reading one throws
 * InvalidDataException.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using SuperMetroid.Core;

namespace SuperMetroid.Diagnostics.SaveStates;

// A type that formats itself through the writer, reader and visitor it was registered with.
internal sealed partial class NodeStateType<T> : StateGraphType
{
    private StateGraphName graphName;
    private Action<IStateGraphWriter, T> write;
    private Func<IStateGraphReader, T>? create;
    private Action<T, IStateGraphVisitor> visit;

    public NodeStateType(StateGraphTypes types, StateGraphName name, Action<IStateGraphWriter, T> write,
        Func<IStateGraphReader, T>? create, Action<T, IStateGraphVisitor> visit, string? packedSchema)
        : base(typeof(T), types)
    {
        graphName = name;
        this.write = write;
        this.create = create;
        this.visit = visit;
        PackedSchema = packedSchema;
    }

    /// <summary>
    /// Reference types always count as reaching objects; a struct does only when it holds
    /// references.
    /// </summary>
    internal override bool ReachesObjects =>
        !typeof(T).IsValueType || RuntimeHelpers.IsReferenceOrContainsReferences<T>();

    internal string PackedSchema { get; }

    protected override string Named() => Types.Format(graphName);

    internal override void Write(GraphWriter writer, object value)
    {
        writer.Kind(PayloadKind.Fields);
        write(writer, (T)value);
    }

    /// <summary>
    /// Writes with no kind marker; PackedWriter.WriteValue uses it after writing its own leading
    /// true flag.
    /// </summary>
    internal void WriteTyped(IStateGraphWriter writer, T value) => write(writer, value);

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.Fields) throw UnexpectedKind(kind);
        reader.BeginCreate(referenceId, Name);
        object instance = Create(reader);
        return reader.EndCreate(instance);
    }

    internal T Create(IStateGraphReader reader)
    {
        if (create is null)
            throw new InvalidDataException(
                "Unsupported debugger state version: the state holds an object of the abstract " + Name + ".");
        return create(reader);
    }

    internal override void Visit(object value, IStateGraphChildren children) =>
        visit((T)value, children);

    internal override void WritePacked(PackedWriter writer, object value) =>
        write(writer, (T)value);

    internal override object ReadPacked(PackedReader reader) => Create(reader);
}

using System;
using System.IO;

namespace SuperMetroid.Diagnostics.SaveStates;

// --------------------------------------------------------------------------
// The scalars the format itself depends on, each with its own encoding.
// --------------------------------------------------------------------------

// One leaf of the scalar vocabulary, written and read with its own encoding.
internal sealed class PrimitiveStateType<T> : StateGraphType
{
    private readonly string name;
    private readonly Action<BinaryWriter, T> write;
    private readonly Func<BinaryReader, T> read;

    public PrimitiveStateType(StateGraphTypes types, string name, Action<BinaryWriter, T> write,
        Func<BinaryReader, T> read)
        : base(typeof(T), types)
    {
        this.name = name;
        this.write = write;
        this.read = read;
    }

    // A leaf cannot hold an object of any kind.
    internal override bool ReachesObjects => false;
    protected override string Named() => name;

    /// <summary>
    /// This is the raw encoding alone, with no kind marker; it is what the packed path and typed
    /// arguments use.
    /// </summary>
    internal void WriteValue(BinaryWriter writer, T value) => write(writer, value);
    internal T ReadValue(BinaryReader reader) => read(reader);

    internal override void Write(GraphWriter writer, object value)
    {
        writer.Kind(PayloadKind.Primitive);
        // The kind marker precedes the raw encoding, and only here.
        write(writer.Output, (T)value);
    }

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.Primitive) throw UnexpectedKind(kind);
        return read(reader.Input);
    }

    /// <summary>
    /// The packed form drops the kind marker, so the reader must know the type from the slot.
    /// </summary>
    internal override void WritePacked(PackedWriter writer, object value) => write(writer.Output, (T)value);
    internal override object ReadPacked(PackedReader reader) => read(reader.Input);
}

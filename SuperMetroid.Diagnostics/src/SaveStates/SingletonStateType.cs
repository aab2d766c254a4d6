/*
 * Formats types whose values carry no state, as a Fields payload with a field count of zero.
 * SingletonStateType reads back the one instance it was built with and registers it under the
 * reference id, so the id names that same object. SingletonProbe claims a value only when it is
 * that exact instance. PlainObjectStateType instead registers a fresh object from its create
 * delegate on each read.
 */
using System;

namespace SuperMetroid.Diagnostics.SaveStates;

// --------------------------------------------------------------------------
// A type with a single instance: it is written with no fields and read back
// as that same instance.
// --------------------------------------------------------------------------

internal sealed partial class SingletonStateType : StateGraphType
{
    private readonly string name;

    /// <summary>
    /// The registered type is the instance's runtime type, not a declared one.
    /// </summary>
    public SingletonStateType(StateGraphTypes types, string name, object instance) : base(instance.GetType(), types)
    {
        this.name = name;
        Instance = instance;
    }

    internal object Instance { get; }
    protected override string Named() => name;

    internal override void Write(GraphWriter writer, object value)
    {
        writer.Kind(PayloadKind.Fields);
        writer.Fields(0);
    }

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.Fields) throw UnexpectedKind(kind);
        reader.Fields(0);
        return reader.Register(referenceId, Instance);
    }
}

internal sealed class SingletonProbe : StateGraphProbe
{
    private readonly SingletonStateType type;
    public SingletonProbe(SingletonStateType type) : base(type) { this.type = type; }
    /// <summary>
    /// Reference identity, not equality: another object of the same type is not claimed.
    /// </summary>
    internal override bool Accepts(object value) => ReferenceEquals(value, type.Instance);
}

// A framework type with no state of its own: written with no fields and read
// back as a fresh instance.
internal sealed class PlainObjectStateType : StateGraphType
{
    private Func<object> create;

    public PlainObjectStateType(Type type, StateGraphTypes types, Func<object> create) : base(type, types)
    {
        this.create = create;
    }

    /// <summary>
    /// Type.FullName can be null, for instance for a generic type parameter; that case throws
    /// rather than naming the type.
    /// </summary>
    protected override string Named() =>
        Type.FullName ?? throw new InvalidOperationException("A framework type has a full name.");

    internal override void Write(GraphWriter writer, object value)
    {
        writer.Kind(PayloadKind.Fields);
        writer.Fields(0);
    }

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.Fields) throw UnexpectedKind(kind);
        reader.Fields(0);
        // Each read calls create, so two references in the file to two different ids yield two
        // distinct objects.
        return reader.Register(referenceId, create());
    }
}

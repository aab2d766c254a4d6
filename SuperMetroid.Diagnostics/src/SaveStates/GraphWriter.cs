/*
 * Writes an object graph in the format GraphReader reads back. Write wraps WriteCore so that a
 * NotSupportedException gains the type of each enclosing value. WriteCore writes one of five
 * things: a null marker, a value-type frame with ID 0, a Reference to an object already written, a
 * path for an object known to bound content or definitions, or a new frame whose StateGraphType
 * writes the payload. Reference objects get IDs from 1 upward in the order they are first met.
 * Type and field names share one table, so each name's text is written once.
 */
using SuperMetroid.Core;
namespace SuperMetroid.Diagnostics.SaveStates;

internal sealed class GraphWriter : IStateGraphWriter
{
    private BoundObjectGraph? boundObjects;

    private DefinitionObjects? definitionObjects;

    /// <summary>
    /// Maps each name to its index in first-written order.
    /// </summary>
    private readonly Dictionary<string, int> names = new(StringComparer.Ordinal);
    public GraphWriter(BinaryWriter output, StateGraphTypes types, BoundObjectGraph? bound,
        DefinitionObjects? definitions)
    {
        boundObjects = bound;
        definitionObjects = definitions;
        Output = output;
        Types = types;
    }

    internal BinaryWriter Output { get; }

    internal StateGraphTypes Types { get; }

    // Identity, not value: an equal but distinct object is a distinct saved
    // object.
    private readonly Dictionary<object, int> references = new(ReferenceEqualityComparer.Instance);
    /// <summary>
    /// Starts at 1 because the reader rejects ID 0 and below, and 0 marks value-type frames.
    /// </summary>
    private int nextReferenceId = 1;

    public void Write(object? value)
    {
        try
        {
            WriteCore(value);
        }
        catch (NotSupportedException thrown)
        {
            // Each enclosing value adds its type, so the message traces the path
            // to the part that could not be written.
            throw new NotSupportedException(thrown.Message + " <- " + value?.GetType().FullName, thrown);
        }
    }

    private void WriteCore(object? value)
    {
        if (value is null)
        {
            Output.Write((byte)ObjectMarker.Null);
            return;
        }
        StateGraphType type = Types.For(value);
        // Value-type objects have no identity here: each is written in full with ID 0 and never
        // entered in references.
        if (type.IsValueType)
        {
            Output.Write((byte)ObjectMarker.New);
            Output.Write(0);
            WriteName(type.Name);
            type.Write(this, value);
            return;
        }
        if (references.TryGetValue(value, out int id))
        {
            Output.Write((byte)ObjectMarker.Reference);
            Output.Write(id);
            return;
        }
        // A singleton is never named by a bound or definition path; it is written
        // like any other reference-type object.
        bool singleton = type is SingletonStateType;
        if (!singleton && boundObjects is not null && boundObjects.TryGetPath(value, out string? path))
        {
            // The ID is taken and registered before the path is written, matching the reader,
            // which registers the resolved object under the same ID.
            int bound = nextReferenceId++;
            references.Add(value, bound);
            Output.Write((byte)ObjectMarker.Bound);
            Output.Write(bound);
            Output.Write(path);
            return;
        }
        // Bound content is consulted first; strings are never named as
        // definition objects.
        if (!singleton && value is not string && definitionObjects!.TryGetPath(value, out string? entry))
        {
            int named = nextReferenceId++;
            references.Add(value, named);
            Output.Write((byte)ObjectMarker.Definition);
            Output.Write(named);
            Output.Write(entry);
            return;
        }
        // The object is registered before its payload, so a cycle back to it inside type.Write
        // becomes a Reference marker rather than endless recursion.
        int fresh = nextReferenceId++;
        references.Add(value, fresh);
        Output.Write((byte)ObjectMarker.New);
        Output.Write(fresh);
        WriteName(type.Name);
        type.Write(this, value);
    }
    // Type names are written in full, once; every later mention is an index.
    internal void WriteName(string name)
    {
        // For example, the first "Foo" writes 0 and then the text, taking index 0; each later
        // "Foo" writes 1.
        if (names.TryGetValue(name, out int previous))
        {
            Output.Write7BitEncodedInt(previous + 1);
            return;
        }
        names.Add(name, names.Count);
        Output.Write7BitEncodedInt(0);
        Output.Write(name);
    }
    internal void WriteElement<T>(T value)
    {
        // A value-type element whose node type is exactly T is written with kind InStructElements
        // through WriteTyped, without passing through Write(object); any other element goes
        // through Write.
        if (typeof(T).IsValueType)
        {
            NodeStateType<T>? type = Types.NodeOf<T>();
            if (type is not null && type.Type == typeof(T))
            {
                Output.Write((byte)ObjectMarker.New);
                Output.Write(0);
                WriteName(type.Name);
                Output.Write((byte)PayloadKind.InStructElements);
                type.WriteTyped(this, value);
                return;
            }
        }
        Write(value);
    }

    internal void Kind(PayloadKind kind)
    {
        Output.Write((byte)kind);
    }
    public void Fields(int count)
    {
        Output.Write(count);
    }

    public void Field(StateGraphField field)
    {
        Ensure.NotNull(field, nameof(field));
        WriteName(field.DeclaringType);
        WriteName(field.Name);
    }

    /// <summary>
    /// Writes the header used for scalars and enums: New, ID 0, the type name, then the kind.
    /// GraphReader's Scalar and ReadEnum check this exact sequence.
    /// </summary>
    private void Frame(StateGraphType type, PayloadKind kind)
    {
        Output.Write((byte)ObjectMarker.New);
        Output.Write(0);
        WriteName(type.Name);
        Output.Write((byte)kind);
    }

    private void Scalar<T>(T value) where T : unmanaged
    {
        PrimitiveStateType<T> type = Types.Scalar<T>();
        Frame(type, PayloadKind.Primitive);
        type.WriteValue(Output, value);
    }

    public void WriteScalar<T>(T value) where T : unmanaged
    {
        Scalar(value);
    }

    public void WriteValue<T>(T value) where T : struct
    {
        WriteElement(value);
    }

    public void WriteEnum<TEnum>(TEnum value) where TEnum : struct, Enum
    {
        EnumStateType<TEnum> type = Types.EnumOf<TEnum>();
        Frame(type, PayloadKind.EnumName);
        // The member is saved by its name, through the shared name table.
        WriteName(type.MemberName(value));
    }
}

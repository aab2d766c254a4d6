using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core;

namespace SuperMetroid.Diagnostics.SaveStates;

// --------------------------------------------------------------------------
// Live conveyances, not formats: they carry a run's own tables, so no type
// reaches them -- a type packs itself through WritePacked and ReadPacked.
// --------------------------------------------------------------------------

// A packed run's own table of one enum: the enum's name and the members it holds.
internal sealed class PackedEnumTable<TEnum> : IPackedEnumTable where TEnum : struct, Enum
{
    private EnumStateType<TEnum> type;
    private readonly List<TEnum> members;
    private readonly Dictionary<TEnum, int> places;

    public PackedEnumTable(EnumStateType<TEnum> type)
    {
        this.type = type;
        members = new();
        places = new();
    }

    public Type Enum => typeof(TEnum);

    /// <summary>
    /// The first appearance of a member takes the next index. For example, writing B, A, B yields
    /// 0, 1, 0, and the table lists B then A.
    /// </summary>
    internal int Index(TEnum member)
    {
        if (places.TryGetValue(member, out var index)) return index;
        index = members.Count;
        members.Add(member);
        places.Add(member, index);
        return index;
    }

    public object MemberAt(int index) => Member(index);

    internal TEnum Member(int index)
    {
        // The unsigned compare also rejects negative indexes.
        if ((uint)index >= (uint)members.Count)
            throw new InvalidDataException(
                $"A packed run names member {index} of {type.Name}, whose table holds {members.Count}.");
        return members[index];
    }

    /// <summary>
    /// This appends in file order for lookup by index only; the places dictionary stays empty.
    /// </summary>
    internal void Add(TEnum member) => members.Add(member);

    public void Write(GraphWriter writer)
    {
        writer.WriteName(type.Name);
        writer.Output.Write(members.Count);
        // Members are stored by name, so reading depends on member names, not on their numeric
        // values.
        foreach (var member in members) writer.WriteName(type.MemberName(member));
    }
}

internal sealed class PackedEnumTables
{
    private StateGraphTypes types;
    private readonly List<IPackedEnumTable> tables;
    private readonly Dictionary<Type, IPackedEnumTable> byEnum;

    public PackedEnumTables(StateGraphTypes types)
    {
        this.types = types;
        tables = new();
        byEnum = new();
    }

    // The writer's half: a member is stored as the index of its place in this run's own
    // table.
    internal int Index<TEnum>(TEnum member) where TEnum : struct, Enum => Table<TEnum>().Index(member);

    // The reader's half.
    internal TEnum Member<TEnum>(int index) where TEnum : struct, Enum
    {
        if (!byEnum.TryGetValue(typeof(TEnum), out var table))
            throw new InvalidDataException(
                "A packed run holds a " + typeof(TEnum).FullName + " but stores no members of it.");
        return ((PackedEnumTable<TEnum>)table).Member(index);
    }

    // The reader's half for a generic argument known to be an enum only at run time.
    internal T MemberOf<T>(int index)
    {
        if (!byEnum.TryGetValue(typeof(T), out var table))
            throw new InvalidDataException(
                "A packed run holds a " + typeof(T).FullName + " but stores no members of it.");
        return (T)table.MemberAt(index);
    }

    private PackedEnumTable<TEnum> Table<TEnum>() where TEnum : struct, Enum
    {
        // There is one table per enum type, created when its first member is indexed; tables list
        // in first-use order.
        if (byEnum.TryGetValue(typeof(TEnum), out var existing)) return (PackedEnumTable<TEnum>)existing;
        var table = new PackedEnumTable<TEnum>(types.EnumOf<TEnum>());
        byEnum.Add(typeof(TEnum), table);
        tables.Add(table);
        return table;
    }

    internal void Write(GraphWriter writer)
    {
        writer.Output.Write(tables.Count);
        foreach (var table in tables) table.Write(writer);
    }

    internal static PackedEnumTables Read(GraphReader reader)
    {
        var tables = new PackedEnumTables(reader.Types);
        var count = reader.ReadLength("packed enum table");
        for (var index = 0; index < count; index++)
        {
            var id = reader.ReadName();
            // Every table name must resolve to an enum type of this build that can read a packed
            // table.
            if (reader.Types.Named(id) is not IPackedEnumType packed)
                throw new InvalidDataException(
                    "Unsupported debugger state version: a packed run's table names " + id +
                    ", which is no enum of this build.");
            var table = packed.ReadTable(reader);
            // Dictionary.Add throws if the file names the same enum twice.
            tables.byEnum.Add(table.Enum, table);
            tables.tables.Add(table);
        }
        return tables;
    }
}

// One packed run's own objects: each goes to the file once, and a slot that holds an
// object again reuses the place the object already has.
internal sealed class PackedObjects
{
    // The order the walk produces and the order the file lists.
    private readonly List<object> objects = new();

    // The place an object stands at.
    private readonly Dictionary<object, int> places = new(ReferenceEqualityComparer.Instance);

    /// <summary>
    /// The writer's half starts empty and fills as the walk asks for places.
    /// </summary>
    internal PackedObjects() { }

    private PackedObjects(List<object> read) => objects.AddRange(read);

    // The object's place, taken the first time any slot holds it.
    internal int Place(object value)
    {
        // Places are keyed by reference, so two equal but distinct objects are stored separately.
        if (places.TryGetValue(value, out var place)) return place;
        place = objects.Count;
        objects.Add(value);
        places.Add(value, place);
        return place;
    }

    // The object a place names.
    internal object At(int place)
    {
        if ((uint)place >= (uint)objects.Count)
            throw new InvalidDataException(
                $"A packed run names held object {place}, but its table holds {objects.Count}.");
        return objects[place];
    }

    internal void Write(GraphWriter writer)
    {
        writer.Output.Write(objects.Count);
        // Each object is written through the graph writer in its full form, in place order.
        foreach (var element in objects) writer.Write(element);
    }

    internal static PackedObjects Read(GraphReader reader)
    {
        var read = new List<object>();
        var count = reader.ReadLength("packed held object");
        reader.InStructElementsDo(() =>
        {
            for (var index = 0; index < count; index++) read.Add(reader.Read());
        });
        return new PackedObjects(read);
    }
}

// Reads a run's own payloads.
internal sealed class PackedReader : IStateGraphReader
{
    private StateGraphTypes types;
    private PackedEnumTables tables;
    private PackedObjects objects;

    public PackedReader(BinaryReader input, StateGraphTypes types, PackedEnumTables tables,
        PackedObjects objects)
    {
        this.types = types;
        this.tables = tables;
        this.objects = objects;
        Input = input;
    }

    internal BinaryReader Input { get; }

    // A run's own payloads argue no shape.
    public void Fields(int count) { }
    public void Field(StateGraphField field) { }
    public void Created(object instance) { }

    public T Read<T>()
    {
        // A referent is stored out of line, each once; the payload names its place.
        if (!typeof(T).IsValueType)
        {
            // Place 0 stands for null, and place n for object n - 1, matching the writer's place +
            // 1.
            var place = Input.Read7BitEncodedInt();
            var at = place == 0 ? null : objects.At(place - 1);
            // A stored object whose type does not fit T is rejected rather than cast.
            if (at is T same) return same;
            if (at is null) return default!;
            throw new InvalidDataException(
                $"{"Unsupported debugger state version"}: a packed run holds a " +
                at.GetType().FullName + " where this build stores " + typeof(T).FullName + ".");
        }
        // A value type is stored by its node, after a leading flag.
        if (!Input.ReadBoolean())
        {
            if (default(T) is not null)
                throw new InvalidDataException("A packed run holds no value where this build stores " +
                                               typeof(T).FullName + ".");
            return default!;
        }
        // A Nullable is read through the node of its underlying type.
        var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
        return (T)(types.Registered(type) ??
                   throw new InvalidDataException(
                        "Unsupported debugger state version: a packed run holds a " + type.FullName +
                        ", which this build does not name."))
            .ReadPacked(this);
    }

    public T Argument<T>(int ordinal, int count, StateGraphField field, out T value)
    {
        // A registered primitive is read raw, with no flag, and an enum as its table index. Only
        // other types go through Read.
        if (types.Registered(typeof(T)) is PrimitiveStateType<T> primitive)
            value = primitive.ReadValue(Input);
        // An enum's member comes from its own table.
        else if (typeof(T).IsEnum)
            value = tables.MemberOf<T>(Input.Read7BitEncodedInt());
        else
            value = Read<T>();
        return value;
    }

    public void Fixed<T>(T current)
    {
        // The stored value must equal the one that construction already set.
        if (!EqualityComparer<T>.Default.Equals(Read<T>(), current))
            throw new InvalidDataException(
                "Unsupported debugger state version: a packed value holds what only its construction " +
                "sets, and rebuilding it set another.");
    }

    public T ReadScalar<T>() where T : unmanaged => types.Scalar<T>().ReadValue(Input);
    public TEnum ReadEnum<TEnum>() where TEnum : struct, Enum => tables.Member<TEnum>(Input.Read7BitEncodedInt());
}

internal sealed class PackedWriter : IStateGraphWriter
{
    private StateGraphTypes types;
    private PackedEnumTables tables;
    private PackedObjects objects;

    public PackedWriter(BinaryWriter output, StateGraphTypes types, PackedEnumTables tables,
        PackedObjects objects)
    {
        this.types = types;
        this.tables = tables;
        this.objects = objects;
        Output = output;
    }

    internal BinaryWriter Output { get; }

    // A run's own payloads argue no shape.
    public void Fields(int count) { }
    public void Field(StateGraphField field) { }

    public void Write(object? value)
    {
        if (value is null)
        {
            // Null takes index 0, so it never collides with an object's place.
            Output.Write7BitEncodedInt(0);
            return;
        }
        if (!value.GetType().IsValueType)
        {
            // Adding one keeps 0 free for null. For example, the first object placed (place 0) is
            // written as 1.
            Output.Write7BitEncodedInt(objects.Place(value) + 1);
            return;
        }
        // A value type is written as the flag true followed by its node's packing, as
        // PackedReader.Read expects.
        Output.Write(true);
        types.For(value).WritePacked(this, value);
    }

    public void WriteScalar<T>(T value) where T : unmanaged => types.Scalar<T>().WriteValue(Output, value);

    public void WriteValue<T>(T value) where T : struct
    {
        // A struct with no node goes through Write, which boxes it. With a node, the typed write
        // avoids boxing but writes the same leading flag.
        if (types.NodeOf<T>() is not { } node)
        {
            Write(value);
            return;
        }
        Output.Write(true);
        node.WriteTyped(this, value);
    }

    // A run's own table, as an enum written directly rather than threaded through the walk.
    public void WriteEnum<TEnum>(TEnum value) where TEnum : struct, Enum =>
        Output.Write7BitEncodedInt(tables.Index(value));
}

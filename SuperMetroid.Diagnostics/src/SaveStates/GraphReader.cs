/*
 * Rebuilds an object graph from the stream GraphWriter produces. Read takes a one-byte marker and
 * returns null, an object already read by ID, a bound or definition object found by its saved
 * path, or a new object whose type name selects the StateGraphType that reads its payload. Types
 * that rebuild through constructors wrap their work in BeginCreate, Created and EndCreate, which
 * keep a stack of constructions in progress and a set of objects registered but not yet finished.
 * ReadState is the entry point: it reads the root, then runs the fills queued through Defer.
 * Fields, Field, Argument and Fixed compare the saved layout with this build and throw
 * InvalidDataException on any mismatch.
 */
using System.Buffers;
using System.Text;
using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Installation;
namespace SuperMetroid.Diagnostics.SaveStates;

internal sealed class GraphReader : IStateGraphReader
{
    /// <summary>
    /// Resolves Bound markers by path; when it is null, any Bound marker in the stream fails with
    /// InvalidDataException.
    /// </summary>
    private BoundObjectGraph? boundObjects;

    private DefinitionObjects? definitionObjects;

    // Records name the same members hundreds of times. Each distinct name is
    // read once, kept, and handed back as the same string thereafter.
    private readonly Dictionary<string, string> names = new(StringComparer.Ordinal);

    /// <summary>
    /// Holds names in the order their text first appears. A ReadName number n of 1 or more returns
    /// entry n - 1, matching the writer, which sends index plus one for a repeated name and 0
    /// before new text.
    /// </summary>
    private readonly List<string> numberedNames = new();

    public GraphReader(BinaryReader input, StateGraphTypes types, BoundObjectGraph? bound,
        DefinitionObjects? definitions)
    {
        boundObjects = bound;
        definitionObjects = definitions;
        Input = input;
        Types = types;
    }

    internal BinaryReader Input { get; }

    internal StateGraphTypes Types { get; }

    /// <summary>
    /// Maps each saved object ID to its rebuilt object, so a Reference marker returns that same
    /// instance; Register keeps IDs positive and unique.
    /// </summary>
    private readonly Dictionary<int, object?> references = new();
    /// <summary>
    /// Stack of constructions in progress, innermost last; Handed turns true once Created records
    /// the instance, and Name feeds the error messages.
    /// </summary>
    private readonly List<(int Id, bool Handed, string Name)> creating = new();
    /// <summary>
    /// Holds objects that are already registered but whose construction has not ended, compared by
    /// identity; HashEntries.Key refuses such objects as hash keys.
    /// </summary>
    private readonly HashSet<object> restoring = new(ReferenceEqualityComparer.Instance);
    /// <summary>
    /// Fill actions queued by Defer, run by ReadState after the root is fully read.
    /// </summary>
    private readonly List<Action> unfilled = new();
    internal bool InStructElements { get { return structElementDepth > 0; } }

    /// <summary>
    /// Keyed by reference: ReadName hands back one string instance per distinct name, so a cache
    /// hit needs no text comparison.
    /// </summary>
    private readonly Dictionary<string, StateGraphType> resolved = new(ReferenceEqualityComparer.Instance);

    /// <summary>
    /// Reads the root, then runs every deferred fill in the order it was queued, when all objects
    /// and their fields exist; clearing the list leaves it empty for another call.
    /// </summary>
    internal object? ReadState()
    {
        object? state = Read();
        foreach (Action fill in unfilled)
        {
            fill();
        }
        unfilled.Clear();
        return state;
    }

    internal void Defer(Action fill)
    {
        unfilled.Add(fill);
    }

    internal bool IsRestoring(object value)
    {
        return restoring.Contains(value);
    }

    internal object? Read()
    {
        ObjectMarker marker = (ObjectMarker)Input.ReadByte();
        switch (marker)
        {
            case ObjectMarker.Null:
                return null;
            case ObjectMarker.Reference:
            {
                int id = Input.ReadInt32();
                if (references.TryGetValue(id, out object? known))
                {
                    return known;
                }
                // The ID is not in references. If it is on the creation stack, its constructor has
                // not yet called Created. If it is not on the stack, Find returns a default entry
                // whose Name is null, which selects the other message.
                string? being = creating.Find(entry => entry.Id == id).Name;
                throw new InvalidDataException(being is null
                    ? $"Debugger state references object {id} before its definition."
                    : $"Debugger state cannot rebuild the saved {being}: an argument its constructor takes holds the object itself, which does not exist until that constructor runs.");
            }
            case ObjectMarker.Bound:
            {
                int id = Input.ReadInt32();
                string path = Input.ReadString();
                // The ID is registered against the object resolved from its path, so later
                // Reference markers reuse it.
                return Register(id, (boundObjects ?? throw new InvalidDataException(
                    "Debugger state names a bound object, but no bound content was supplied to restore it.")).Resolve(path));
            }
            case ObjectMarker.Definition:
            {
                int id = Input.ReadInt32();
                return Register(id, definitionObjects!.Resolve(Input.ReadString()));
            }
            case ObjectMarker.New:
            {
                // Value-type objects arrive with ID 0; registering the ID is left to the type's
                // Read.
                int id = Input.ReadInt32();
                StateGraphType type = Resolve(ReadName());
                PayloadKind kind = (PayloadKind)Input.ReadByte();
                return type.Read(this, id, kind);
            }
            default:
                throw new InvalidDataException("Unknown debugger-state object marker " + (byte)marker + ".");
        }
    }

    /// <summary>
    /// Opens a construction frame. EndCreate must close each one, and a frame with a nonzero ID
    /// must reach Created in between.
    /// </summary>
    internal void BeginCreate(int id, string name)
    {
        creating.Add((id, false, name));
    }

    /// <summary>
    /// Closes the innermost frame. A nonzero ID that never reached Created is an error. Otherwise
    /// the object leaves the restoring set and, if it implements IRestoredSharedContent, reattaches
    /// its shared content.
    /// </summary>
    internal object? EndCreate(object? created)
    {
        int id = creating[creating.Count - 1].Id;
        bool handed = creating[creating.Count - 1].Handed;
        string name = creating[creating.Count - 1].Name;
        creating.RemoveAt(creating.Count - 1);
        if (id != 0 && !handed)
        {
            throw new InvalidOperationException("The restore of " + name + " never recorded the object it made.");
        }
        if (id != 0)
        {
            restoring.Remove(created!);
        }
        if (created is IRestoredSharedContent shared)
        {
            shared.ReattachSharedContent();
        }
        return created;
    }

    /// <summary>
    /// Records the object of the innermost frame. A second call for the same frame is ignored, and
    /// a frame with ID 0 is only marked as handed, never registered.
    /// </summary>
    public void Created(object instance)
    {
        Ensure.NotNull(instance, nameof(instance));
        (int id, bool handed, string name) = creating[creating.Count - 1];
        if (handed)
        {
            return;
        }
        creating[creating.Count - 1] = (id, true, name);
        if (id == 0)
        {
            return;
        }
        Register(id, instance);
        // Later references resolve to the registered instance; until its
        // construction ends it stays marked as still being restored.
        restoring.Add(instance);
    }

    /// <summary>
    /// Rejects ID 0 (used by value types), negative IDs and any ID already mapped, so each saved
    /// object is bound once.
    /// </summary>
    internal object Register(int id, object value)
    {
        if (id <= 0 || !references.TryAdd(id, value))
        {
            throw new InvalidDataException($"Debugger state has invalid or duplicate object ID {id}.");
        }
        return value;
    }

    internal string ReadName()
    {
        // For example, 0 followed by the text "Foo" stores "Foo" as entry 0, and a later 1 returns
        // it; a 2 while one name is stored fails the range check.
        int number = Input.Read7BitEncodedInt();
        if (number != 0)
        {
            if (number < 1 || number > numberedNames.Count)
            {
                throw new InvalidDataException($"Debugger state names name {number - 1}, but it has stored {numberedNames.Count}.");
            }
            return numberedNames[number - 1];
        }
        string name = ReadNameText();
        numberedNames.Add(name);
        return name;
    }

    private string ReadNameText()
    {
        // The name text is a 7-bit encoded byte count followed by that many UTF-8 bytes.
        int length = Input.Read7BitEncodedInt();
        if (length < 0)
        {
            throw new InvalidDataException("Debugger state has a negative name length.");
        }
        // Pooled arrays may be longer than requested, so only the first length bytes and count
        // chars are used.
        byte[] buffer = ArrayPool<byte>.Shared.Rent(length);
        try
        {
            Span<byte> bytes = buffer.AsSpan(0, length);
            Input.BaseStream.ReadExactly(bytes);
            int count = Encoding.UTF8.GetCharCount(bytes);
            char[] chars = ArrayPool<char>.Shared.Rent(count);
            try
            {
                // The candidate name is compared against the names already seen
                // before anything is allocated for it; only a name this is the
                // first encounter of is turned into a string.
                Span<char> decoded = chars.AsSpan(0, count);
                Encoding.UTF8.GetChars(bytes, decoded);
                // The ordinal comparer supports span lookups, so a name already seen is found from
                // the decoded characters alone.
                if (names.GetAlternateLookup<ReadOnlySpan<char>>().TryGetValue(decoded, out string? seen))
                {
                    return seen;
                }
                string name = new(decoded);
                names.Add(name, name);
                return name;
            }
            finally
            {
                ArrayPool<char>.Shared.Return(chars);
            }
        }
        finally
        {
            ArrayPool<byte>.Shared.Return(buffer);
        }
    }

    /// <summary>
    /// Each distinct name is looked up in Types once per reader; later frames of that type reuse
    /// the cached entry.
    /// </summary>
    private StateGraphType Resolve(string name)
    {
        if (resolved.TryGetValue(name, out StateGraphType? type))
        {
            return type;
        }
        type = Types.Named(name);
        resolved.Add(name, type);
        return type;
    }

    /// <summary>
    /// Reads a 32-bit length and rejects a negative one; label only names the length in the
    /// message.
    /// </summary>
    internal int ReadLength(string label)
    {
        int length = Input.ReadInt32();
        if (length < 0)
        {
            throw new InvalidDataException($"Debugger state has negative {label} length {length}.");
        }
        return length;
    }

    private int structElementDepth;
    /// <summary>
    /// Counts nesting rather than setting a flag, so an inner call does not clear the state of
    /// outer ones; the finally restores the depth even when read throws.
    /// </summary>
    internal void InStructElementsDo(Action read)
    {
        structElementDepth++;
        try
        {
            read();
        }
        finally
        {
            structElementDepth--;
        }
    }

    internal T ReadElement<T>()
    {
        return Read<T>();
    }

    /// <summary>
    /// Null is accepted only when T admits null. For a reference or nullable T, default(T) is null,
    /// while Read&lt;int&gt; of a saved null throws the version error.
    /// </summary>
    public T Read<T>()
    {
        object? value = Read();
        if (value is T typed)
        {
            return typed;
        }
        if (value is null && default(T) is null)
        {
            return default!;
        }
        throw new InvalidDataException($"Unsupported debugger state version: the state holds {value?.GetType().FullName ?? "nothing"} where this build stores {typeof(T).FullName}.");
    }

    /// <summary>
    /// Checks the saved field count of the object being read against this build; the message names
    /// the innermost construction when there is one.
    /// </summary>
    public void Fields(int count)
    {
        int read = Input.ReadInt32();
        if (read != count)
        {
            throw new InvalidDataException($"Unsupported debugger state version: the saved {(creating.Count > 0 ? creating[creating.Count - 1].Name : "object")} has {read} fields where this build has {count}.");
        }
    }

    /// <summary>
    /// The saved declaring type and field name must each equal those of the expected field.
    /// </summary>
    public void Field(StateGraphField field)
    {
        Ensure.NotNull(field, nameof(field));
        string declaringType = ReadName();
        string fieldName = ReadName();
        if (declaringType != field.DeclaringType || fieldName != field.Name)
        {
            throw new InvalidDataException($"Unsupported debugger state version: the saved state has field {declaringType}::{fieldName} where this build has {field}.");
        }
    }

    /// <summary>
    /// Reads constructor arguments in order. Only ordinal 0 checks the field count; each argument
    /// then checks its field header and reads its value, which is both returned and stored in
    /// value.
    /// </summary>
    public T Argument<T>(int ordinal, int count, StateGraphField field, out T value)
    {
        if (ordinal == 0)
        {
            Fields(count);
        }
        Field(field);
        return value = Read<T>();
    }

    /// <summary>
    /// Reads a saved value and requires it to equal the value the rebuilt object already holds,
    /// using T's default equality.
    /// </summary>
    public void Fixed<T>(T current)
    {
        T saved = Read<T>();
        if (!EqualityComparer<T>.Default.Equals(saved, current))
        {
            throw new InvalidDataException("Unsupported debugger state version: the saved " + (creating.Count > 0 ? creating[creating.Count - 1].Name : "object") + " holds a value only its construction sets, and rebuilding it set another.");
        }
    }

    private T Scalar<T>() where T : unmanaged
    {
        // Mirrors the writer's frame: a New marker, an ID the writer sets to 0 and which is
        // skipped here, the type name, then the Primitive kind. Each part is checked before
        // ReadValue reads the raw value.
        PrimitiveStateType<T> type = Types.Scalar<T>();
        ObjectMarker marker = (ObjectMarker)Input.ReadByte();
        if (marker != ObjectMarker.New)
        {
            throw Retyped(type.Name, marker.ToString());
        }
        Input.ReadInt32();
        string name = ReadName();
        if (name != type.Name)
        {
            throw Retyped(type.Name, name);
        }
        PayloadKind kind = (PayloadKind)Input.ReadByte();
        if (kind != PayloadKind.Primitive)
        {
            throw Retyped(type.Name, kind.ToString());
        }
        return type.ReadValue(Input);
    }

    private static InvalidDataException Retyped(string expected, string found)
    {
        return new InvalidDataException($"Unsupported debugger state version: the state holds {found} where this build stores {expected}.");
    }

    public T ReadScalar<T>() where T : unmanaged
    {
        return Scalar<T>();
    }

    public TEnum ReadEnum<TEnum>() where TEnum : struct, Enum
    {
        // Checks the same frame as Scalar, with kind EnumName. The member is saved by name through
        // the name table and decoded with the current struct-element state.
        EnumStateType<TEnum> type = Types.EnumOf<TEnum>();
        ObjectMarker marker = (ObjectMarker)Input.ReadByte();
        if (marker != ObjectMarker.New)
        {
            throw Retyped(type.Name, marker.ToString());
        }
        Input.ReadInt32();
        string name = ReadName();
        if (name != type.Name)
        {
            throw Retyped(type.Name, name);
        }
        PayloadKind kind = (PayloadKind)Input.ReadByte();
        if (kind != PayloadKind.EnumName)
        {
            throw Retyped(type.Name, kind.ToString());
        }
        return type.Decode(ReadName(), InStructElements);
    }
}

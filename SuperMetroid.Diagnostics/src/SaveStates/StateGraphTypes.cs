namespace SuperMetroid.Diagnostics.SaveStates;

using System.Collections.Concurrent;
using System.Collections.Frozen;
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Reflection;
using SuperMetroid.Core;

/// <summary>
/// Every <see cref="StateGraphType" /> a debugger state file can hold, in one catalog.
/// Scalars and a few built-in types register up front. Each known assembly's generated
/// registration is consulted as values and persisted names reach the types it declares,
/// and as a last resort every assembly's types are declared at once.
/// One registration recurses into another, so a caller that appends to the member
/// lists must do so under the catalog's lock; <see cref="Find" /> takes it, and the
/// generated type registration leaves that choice to its callers.
/// </summary>
internal sealed partial class StateGraphTypes : IStateGraphRegistry, IStateGraphNode
{
    /// <summary>Whether every registered assembly's types have been declared.</summary>
    private bool everythingRegistered;

    /// <summary>
    /// The catalog is built on first use of Shared. The order of the AddAssembly calls is the order
    /// DeclaredIn consults the assemblies.
    /// </summary>
    private static readonly Lazy<StateGraphTypes> shared = new(() =>
    {
        StateGraphTypes types = new();
        types.AddAssembly(Core.GeneratedStateGraph.RegisterDeclaredIn, Core.GeneratedStateGraph.Register);
        types.AddAssembly(AssetExtraction.GeneratedStateGraph.RegisterDeclaredIn, AssetExtraction.GeneratedStateGraph.Register);
        types.AddAssembly(Diagnostics.GeneratedStateGraph.RegisterDeclaredIn, Diagnostics.GeneratedStateGraph.Register);
        return types;
    });

    internal static StateGraphTypes Shared => shared.Value;

    /// <summary>The catalog's lock, which registration runs under so one
    /// registration cannot interleave with another.</summary>
    private readonly Lock gate = new();

    private readonly ConcurrentDictionary<Type, StateGraphType> byType = new();

    private readonly ConcurrentDictionary<Type, StateGraphName> names = new();

    /// <summary>
    /// Types whose registration has begun, also keyed by marker types such as
    /// SequenceKinds&lt;T&gt;.
    /// </summary>
    private readonly HashSet<Type> begun = new();

    private readonly List<StateGraphProbe> probes = new();

    private readonly ConcurrentDictionary<Type, StateGraphType> probed = new();

    private readonly Dictionary<string, StateGraphType> byName = new(StringComparer.Ordinal);

    private readonly Dictionary<string, Type> typesByName = new(StringComparer.Ordinal);

    /// <summary>
    /// Holds kinds and (Type, StateGraphName) pairs not yet indexed by name, in the order they were
    /// added.
    /// </summary>
    private readonly List<object> unnamed = new();

    private readonly List<(Func<string, IStateGraphRegistry, bool> DeclaredIn, Action<IStateGraphRegistry> Everything)> assemblies = new();

    private readonly HashSet<string> declaredInAsked = new(StringComparer.Ordinal);

    internal List<(Type Type, StateGraphName Name, IReadOnlyList<StateGraphCatalogMember> Members)> Catalogs { get; } = new();

    private readonly ConcurrentDictionary<Type, bool> declaringAsked = new();

    private readonly Dictionary<Type, IDeclaredCollectionKinds> sequences = new();

    private readonly Dictionary<(Type, Type), IDeclaredCollectionKinds> maps = new();

    private readonly Dictionary<Type, IDeclaredCollectionKinds> sets = new();

    private readonly List<IDeclaredCollectionKinds> declaredKinds = new();

    internal StateGraphTypes()
    {
        // Scalars are put first, and Put keeps the first kind per type, so no later registration
        // can replace them.
        this.RegisterScalars();
        this.Put(new StringStateType(this));
        this.Put(new PlainObjectStateType(typeof(object), this, () => new object()));
        this.Put(new PlainObjectStateType(typeof(Lock), this, () => new Lock()));
        this.Array<object>();
        // These comparers are matched by probe rather than by exact runtime type. Each kind stands
        // for the one shared instance it is given.
        this.Probe(new SingletonProbe(
            new SingletonStateType(this, "System.StringComparer.Ordinal", StringComparer.Ordinal)));
        this.Probe(new SingletonProbe(new SingletonStateType(
            this, "System.StringComparer.OrdinalIgnoreCase", StringComparer.OrdinalIgnoreCase)));
        this.Probe(new SingletonProbe(new SingletonStateType(
            this, "System.Collections.Generic.ReferenceEqualityComparer", ReferenceEqualityComparer.Instance)));

        // Every Type instance is matched by this probe, whatever its runtime class.
        this.Probe(new TypedProbe<Type>(new TypeIdentityStateType(this), false));
    }

    internal void Add(Action<IStateGraphRegistry> registration)
    {
        // Registration runs under the lock because it appends to the shared lists and must not
        // interleave with another registration.
        Ensure.NotNull(registration);
        using Lock.Scope scope = this.gate.EnterScope();
        registration(this);
    }

    /// <summary>
    /// Records one assembly's generated registration - its per-assembly entry point
    /// and its once-only everything-registration - to consult as the running state
    /// declares the types it reaches.
    /// </summary>
    internal void AddAssembly(
        Func<string, IStateGraphRegistry, bool> declaredIn,
        Action<IStateGraphRegistry> everything)
    {
        Ensure.NotNull(declaredIn);
        Ensure.NotNull(everything);
        using Lock.Scope scope = this.gate.EnterScope();
        this.assemblies.Add((declaredIn, everything));
        if (this.everythingRegistered)
        {
            // an assembly loaded after the everything-registration already ran, so
            // no later name or runtime type could bring it in
            everything(this);
        }
    }

    /// <summary>
    /// Declares the generated types a type belongs to.
    /// </summary>
    internal void RegisterDeclaring(Type type)
    {
        Ensure.NotNull(type);
        using Lock.Scope scope = this.gate.EnterScope();
        this.Declaring(type);
    }

    /// <summary>Declares the generated types a type name mentions.</summary>
    internal void RegisterNamed(string name)
    {
        Ensure.NotNull(name);
        using Lock.Scope scope = this.gate.EnterScope();
        this.Named(name.AsSpan());
    }

    /// <summary>
    /// Declares everything a file can hold, for the one place that must enumerate the
    /// whole catalog rather than resolve one name.
    /// </summary>
    internal void RegisterEverything()
    {
        using Lock.Scope scope = this.gate.EnterScope();
        this.Everything();
    }

    /// <summary>
    /// Every catalog registered so far, in registration order.
    /// </summary>
    internal IReadOnlyList<(Type Type, StateGraphName Name, IReadOnlyList<StateGraphCatalogMember> Members)>
        CatalogsRegistered()
    {
        using Lock.Scope scope = this.gate.EnterScope();
        // A copy is returned, so callers can enumerate it while registrations keep appending.
        return [.. this.Catalogs];
    }

    /// <summary>Declares the generated types a runtime type or a type name belongs to.</summary>
    private void Declaring(Type type)
    {
        // Array, pointer and by-ref types are unwrapped to their element first, so Foo[][]
        // declares Foo.
        while (type.HasElementType)
        {
            type = type.GetElementType()!;
        }

        // For List<Game.Foo>, List itself is skipped below because it is generic, while Game.Foo
        // is declared through this recursion.
        if (type.IsGenericType && !type.IsGenericTypeDefinition)
        {
            // a closed generic type declares its arguments, which may be types no
            // field holds
            foreach (Type argument in type.GetGenericArguments())
            {
                this.Declaring(argument);
            }
        }

        // generated code declares a nested type under its outermost type's name
        Type outermost = type;
        // For example, Outer+Inner is declared under Outer's full name.
        while (outermost.DeclaringType is { } containing)
        {
            outermost = containing;
        }

        if (!outermost.IsGenericType)
        {
            // generated declarations are looked up by non-generic names only
            if (outermost.FullName is { } name)
            {
                this.DeclaredIn(name);
            }
        }
    }

    /// <summary>Scans a type's name for the type names it mentions - each generic
    /// argument says so outright - and declares the generated types among them.</summary>
    private void Named(ReadOnlySpan<char> name)
    {
        // For example, "Game.Box<System.String,Game.Room+Door>" yields "Game.Box", "System.String"
        // and "Game.Room". A runtime name such as "System.Collections.Generic.List`1[[...]]" keeps
        // its arity suffix in its first segment.
        foreach (Range range in name.SplitAny("<>,[]():".AsSpan()))
        {
            ReadOnlySpan<char> segment = name[range].Trim();
            // a nested type's name continues past its outermost type's
            int plus = segment.IndexOf('+');
            if (plus >= 0)
            {
                segment = segment[..plus];
            }

            if (!segment.IsEmpty)
            {
                this.DeclaredIn(segment.ToString());
            }
        }
    }

    /// <summary>Declares the generated types of the assembly a name may lie in.</summary>
    private void DeclaredIn(string name)
    {
        // Each name is asked at most once, whether or not an assembly declared it. After the
        // everything-registration, nothing is left to declare.
        if (this.everythingRegistered || !this.declaredInAsked.Add(name))
        {
            return;
        }

        foreach ((Func<string, IStateGraphRegistry, bool> declaredIn, _) in this.assemblies)
        {
            // Assemblies are asked in the order AddAssembly recorded them, so the first to claim a
            // name decides. In Shared that is Core, then AssetExtraction, then this assembly.
            if (declaredIn(name, this))
            {
                // declared: no other assembly holds it
                return;
            }
        }
    }

    /// <summary>Declares everything the registered assemblies define - the fallback
    /// when no closed type resolves what a persisted state names.</summary>
    private void Everything()
    {
        if (this.everythingRegistered)
        {
            return;
        }

        // The flag is set before any registration runs. A registration that reaches Everything or
        // DeclaredIn again then returns at once instead of recursing.
        this.everythingRegistered = true;
        foreach ((_, Action<IStateGraphRegistry> everything) in this.assemblies)
        {
            everything(this);
        }

        // each declared-collection catalog registers every case it knows
        foreach (IDeclaredCollectionKinds kinds in this.declaredKinds.ToArray())
        {
            kinds.RegisterAll();
        }
    }

    /// <summary>
    /// The state value's catalog kind, registering whatever it is made of. Only the
    /// value decides, not the declaring type's own shape, which its undeclared
    /// descendants may not share.
    /// </summary>
    internal StateGraphType For(object value)
    {
        return Find(value)
            ?? throw new NotSupportedException(
                value is Delegate
                    // a delegate's body is the method it calls: a lambda - or a method callable only
                    // from another assembly - is one no state type can name
                    ? $"Debugger state cannot hold a {value.GetType().FullName}: no type registers a method it is made from, "
                    + "so it calls a lambda or another assembly's method"
                    // a value no generated member or rebuild names
                    : $"Debugger state cannot hold {value.GetType().FullName}: no generated members "
                    + "or registered rebuild name it");
    }

    /// <summary>
    /// The catalog kind a runtime value's own type names exactly - the value its
    /// declared type admits may be more derived - registering it and everything it is
    /// made of. <c>null</c> only when nothing names the value.
    /// </summary>
    internal StateGraphType? Find(object value)
    {
        Type exact = value.GetType();
        // Both caches are concurrent dictionaries, so a value whose type is already known resolves
        // without taking the lock.
        if (this.byType.TryGetValue(exact, out StateGraphType? found)
            || this.probed.TryGetValue(exact, out found))
        {
            return found;
        }

        // Describe runs under the lock because it appends registrations like any generated one.
        if (value is IStateGraphNode custom)
        {
            // a node describes its own registrations
            using (Lock.Scope guard = this.gate.EnterScope())
            {
                custom.Describe(this);
            }

            if (this.byType.TryGetValue(exact, out found))
            {
                return found;
            }
        }

        using (Lock.Scope gate = this.gate.EnterScope())
        {
            // Declaring the exact type can register it, which is why byType is checked again
            // before the probes.
            Declaring(exact);
            if (value is Delegate method)
            {
                foreach (Delegate invocation in method.GetInvocationList())
                {
                    // a lambda names its own compiler-named type in the method's
                    // declaring type - declared so the file can name the type
                    this.Declaring(invocation.Method.DeclaringType ?? exact);
                }
            }

            this.DeclaredKinds(exact);
        }

        if (this.byType.TryGetValue(exact, out found))
        {
            return found;
        }

        StateGraphType? match = null;
        // probes that accept only enumerables are skipped for any other value
        bool enumerable = value is System.Collections.IEnumerable;
        using (Lock.Scope current = this.gate.EnterScope())
        {
            foreach (StateGraphProbe probe in this.probes)
            {
                // A later probe replaces the current match only when it is strictly more specific.
                // Between equally specific probes, the one registered first wins.
                if ((enumerable || !probe.AcceptsOnlyEnumerating) && probe.Accepts(value)
                    && (match is null || probe.MoreSpecificThan(match)))
                {
                    match = probe.Type;
                }
            }
        }

        if (match is not null)
        {
            // The match is cached by exact runtime type, so a later value of the same type skips
            // the probes. TryAdd keeps whichever thread stored first. A value that no probe
            // accepts is not cached and scans the probes again next time.
            this.probed.TryAdd(exact, match);
        }

        return match;
    }

    /// <summary>The catalog kind a type a generated member declares itself has
    /// registered, or <c>null</c> with none - the plan knows the member's type before
    /// reading it, which <see cref="For" /> cannot be asked without the value.</summary>
    internal StateGraphType? Registered(Type type)
    {
        if (this.byType.TryGetValue(type, out StateGraphType? registered))
        {
            return registered;
        }

        // a type with no registration yet: declare the generated types it mentions,
        // once per type
        using (Lock.Scope gate = this.gate.EnterScope())
        {
            // Declaring runs once per type. DeclaredKinds runs on every call, since a collection
            // catalog declared later may now cover the type.
            if (this.declaringAsked.TryAdd(type, true))
            {
                this.Declaring(type);
            }

            this.DeclaredKinds(type);
        }

        return this.byType.TryGetValue(type, out registered) ? registered : null;
    }

    /// <summary>
    /// The name a type is written under: its kind's name, its recorded name, or else
    /// its full name.
    /// </summary>
    internal string NameOf(Type type)
    {
        // Generic types are always written under their runtime full name, even when registered,
        // which is the name IndexFullName indexes them by. A type with neither a kind nor a
        // recorded name also falls back to its full name. A type whose FullName is null cannot be
        // written.
        if (type.IsGenericType || !(this.byType.ContainsKey(type) || this.names.ContainsKey(type)))
        {
            return type.FullName ?? throw new NotSupportedException(
                $"Debugger state cannot name {type}: it has no full name.");
        }

        // A registered kind's name takes precedence over one recorded through Name.
        return this.byType.TryGetValue(type, out StateGraphType? found)
            ? found.Name
            : this.Format(this.names[type]);
    }

    /// <summary>A type name as written: the declared name, then each type argument.</summary>
    internal string Format(StateGraphName name) => name.Arguments.Count is 0
        ? name.Declared
        : $"{name.Declared}<{string.Join(",", name.Arguments.Select(this.NameOf))}>";

    /// <summary>The catalog kind a persisted name denotes, declaring what the name
    /// mentions - and, failing that, every registered assembly's types - so a type no
    /// member or runtime registers still opens its state.</summary>
    internal StateGraphType Named(string name)
    {
        // A name this build cannot resolve, even after declaring everything, is reported as a file
        // version mismatch.
        return this.Indexed(this.byName, name)
            ?? throw new InvalidDataException(
                $"Unsupported debugger state version: the state names type '{name}', which this build does not have.");
    }

    /// <summary>The type a persisted name denotes, resolved as
    /// <see cref="Named" /> resolves its kind.</summary>
    internal Type TypeNamed(string name) => this.Indexed(this.typesByName, name)
        ?? throw new InvalidDataException(
            $"Unsupported debugger state version: the state names type '{name}', which this build does not have.");

    /// <summary>One name's entry: the pending entries are indexed first, then what the
    /// name mentions is declared, then everything, until the name resolves.</summary>
    private T? Indexed<T>(Dictionary<string, T> index, string name)
        where T : class
    {
        using Lock.Scope scope = this.gate.EnterScope();
        if (index.TryGetValue(name, out T? found))
        {
            return found;
        }

        // The lookups grow costlier step by step. First the index as it stands, then pending kinds
        // that are already named, then all pending kinds, then the names the string mentions, and
        // last every assembly's types.
        this.IndexNames(all: false);
        if (index.TryGetValue(name, out found))
        {
            return found;
        }

        this.IndexNames(all: true);
        if (index.TryGetValue(name, out found))
        {
            return found;
        }

        this.Named(name.AsSpan());
        this.IndexNames(all: true);
        if (index.TryGetValue(name, out found))
        {
            return found;
        }

        // Everything runs only when nothing narrower resolves the name; afterwards DeclaredIn asks
        // no assembly again.
        this.Everything();
        this.IndexNames(all: true);
        return index.TryGetValue(name, out found) ? found : null;
    }

    /// <summary>Indexes the entries added since the last pass; without
    /// <paramref name="all" /> a kind that is not named yet stays pending.</summary>
    private void IndexNames(bool all)
    {
        // Pending entries are compacted in place. Kept ones slide to the front in their original
        // order, and the tail is removed after the loop.
        int kept = 0;
        for (int i = 0; i < this.unnamed.Count; i++)
        {
            object entry = this.unnamed[i];
            if (entry is StateGraphType type)
            {
                // A kind whose IsNamed is still false is kept for a later pass instead of being
                // indexed under its Name now.
                if (!all && !type.IsNamed)
                {
                    this.unnamed[kept++] = entry;
                }
                else
                {
                    this.IndexName(type);
                }
            }
            else
            {
                // Any entry that is not a kind is a (Type, StateGraphName) pair queued by Name.
                this.IndexName(((Type, StateGraphName))entry);
            }
        }

        this.unnamed.RemoveRange(kept, this.unnamed.Count - kept);
    }

    /// <summary>Names a kind by the name it writes and, for a generic type, by its full
    /// name. A compiler list is indexed by its full name only; any other kinds sharing a
    /// name must agree on the type it denotes.</summary>
    private void IndexName(StateGraphType type)
    {
        if (type is not ICompilerReadOnlyList)
        {
            // Two kinds may share a written name only when they stand for the same Type; the first
            // one indexed keeps the entry.
            if (this.byName.TryGetValue(type.Name, out StateGraphType? existing)
                && !ReferenceEquals(existing, type) && existing.Type != type.Type)
            {
                throw new InvalidOperationException(
                    $"Debugger state types {existing.Type.FullName} and {type.Type.FullName} share the name {type.Name}.");
            }

            this.byName.TryAdd(type.Name, type);
            this.typesByName.TryAdd(type.Name, type.Type);
        }

        this.IndexFullName(type.Type);
    }

    private void IndexName((Type Type, StateGraphName Name) named)
    {
        // For example, a recorded name Game.Box with the argument int is indexed as
        // "Game.Box<System.Int32>" when int's kind writes System.Int32.
        this.typesByName.TryAdd(this.Format(named.Name), named.Type);
        this.IndexFullName(named.Type);
    }

    /// <summary>Indexes a generic type by its runtime full name as well.</summary>
    private void IndexFullName(Type type)
    {
        if (type.IsGenericType && type.FullName is { } full)
        {
            this.typesByName.TryAdd(full, type);
        }
    }

    /// <summary>
    /// The first kind put for a type wins. A later one is dropped and never queued for indexing.
    /// </summary>
    private void Put(StateGraphType type)
    {
        if (this.byType.TryAdd(type.Type, type))
        {
            this.unnamed.Add(type);
        }
    }

    /// <summary>
    /// Probes are not deduplicated here, so callers guard each one with the begun set.
    /// </summary>
    private void Probe(StateGraphProbe probe)
    {
        this.probes.Add(probe);
        this.unnamed.Add(probe.Type);
    }

    /// <summary>The primitive types that carry no nested references.</summary>
    private void RegisterScalars()
    {
        this.Put(new PrimitiveStateType<bool>(this, "System.Boolean", (writer, value) => writer.Write(value), reader => reader.ReadBoolean()));
        this.Put(new PrimitiveStateType<byte>(this, "System.Byte", (writer, value) => writer.Write(value), reader => reader.ReadByte()));
        this.Put(new PrimitiveStateType<sbyte>(this, "System.SByte", (writer, value) => writer.Write(value), reader => reader.ReadSByte()));
        this.Put(new PrimitiveStateType<short>(this, "System.Int16", (writer, value) => writer.Write(value), reader => reader.ReadInt16()));
        this.Put(new PrimitiveStateType<ushort>(this, "System.UInt16", (writer, value) => writer.Write(value), reader => reader.ReadUInt16()));
        this.Put(new PrimitiveStateType<int>(this, "System.Int32", (writer, value) => writer.Write(value), reader => reader.ReadInt32()));
        this.Put(new PrimitiveStateType<uint>(this, "System.UInt32", (writer, value) => writer.Write(value), reader => reader.ReadUInt32()));
        this.Put(new PrimitiveStateType<long>(this, "System.Int64", (writer, value) => writer.Write(value), reader => reader.ReadInt64()));
        this.Put(new PrimitiveStateType<ulong>(this, "System.UInt64", (writer, value) => writer.Write(value), reader => reader.ReadUInt64()));
        this.Put(new PrimitiveStateType<char>(this, "System.Char", (writer, value) => writer.Write(value), reader => reader.ReadChar()));
        this.Put(new PrimitiveStateType<float>(this, "System.Single", (writer, value) => writer.Write(value), reader => reader.ReadSingle()));
        this.Put(new PrimitiveStateType<double>(this, "System.Double", (writer, value) => writer.Write(value), reader => reader.ReadDouble()));
        this.Put(new PrimitiveStateType<decimal>(this, "System.Decimal", (writer, value) => writer.Write(value), reader => reader.ReadDecimal()));
        // ToBinary keeps the DateTime's Kind in the 64-bit value that FromBinary reads back.
        this.Put(new PrimitiveStateType<DateTime>(
            this, "System.DateTime", (writer, value) => writer.Write(value.ToBinary()), reader => DateTime.FromBinary(reader.ReadInt64())));
        this.Put(new PrimitiveStateType<TimeSpan>(
            this, "System.TimeSpan", (writer, value) => writer.Write(value.Ticks), reader => TimeSpan.FromTicks(reader.ReadInt64())));
        // The Guid is read back from exactly 16 bytes, the length ToByteArray returns.
        this.Put(new PrimitiveStateType<Guid>(
            this, "System.Guid", (writer, value) => writer.Write(value.ToByteArray()), reader => new Guid(reader.ReadBytes(16))));
    }

    /// <summary>
    /// The cast expects T to have been put by RegisterScalars; an unregistered T throws
    /// KeyNotFoundException.
    /// </summary>
    internal PrimitiveStateType<T> Scalar<T>() => (PrimitiveStateType<T>)this.byType[typeof(T)];

    internal EnumStateType<TEnum> EnumOf<TEnum>()
        where TEnum : struct, Enum
    {
        StateGraphType registered = this.Registered(typeof(TEnum))
            ?? throw new NotSupportedException(
                $"Debugger state cannot hold the enum {typeof(TEnum).FullName}: no registration names it.");
        return (EnumStateType<TEnum>)registered;
    }

    internal NodeStateType<T>? NodeOf<T>() => this.Registered(typeof(T)) as NodeStateType<T>;

    /// <summary>
    /// Returns true only on the first call for a type, so a registration that recurses into a type
    /// already under way can stop.
    /// </summary>
    public bool Begin(Type type) => this.begun.Add(Ensure.NotNull(type));

    /// <summary>
    /// Records the name a type is written under, unless it already has one.
    /// </summary>
    public void Name(Type type, StateGraphName name)
    {
        // The first name recorded for a type wins, and only that one is queued for indexing.
        if (this.names.TryAdd(Ensure.NotNull(type), Ensure.NotNull(name)))
        {
            this.unnamed.Add((type, name));
        }
    }

    public void Node<T>(
        StateGraphName name, Action<IStateGraphWriter, T> write, Func<IStateGraphReader, T> create,
        Action<T, IStateGraphVisitor> visit, string? packedSchema)
        => this.Put(new NodeStateType<T>(this, name, write, create, visit, packedSchema));

    public void Enum<TEnum>(StateGraphName name, bool flags)
        where TEnum : struct, Enum => this.Put(new EnumStateType<TEnum>(this, name, flags));

    public void Array<T>() => this.Put(new ArrayStateType<T>(this));

    public void Grid<T>() => this.Put(new GridStateType<T>(this));

    public void ReadOnlyMemory<T>() => this.Put(new ReadOnlyMemoryStateType<T>(this));

    public void List<T>() => this.Put(new ListStateType<T>(this));

    public void Queue<T>() => this.Put(new QueueStateType<T>(this));

    public void HashSet<T>() => this.Put(new HashSetStateType<T>(this));

    public void Dictionary<TKey, TValue>()
        where TKey : notnull => this.Put(new DictionaryStateType<TKey, TValue>(this));

    public void ConcurrentDictionary<TKey, TValue>()
        where TKey : notnull => this.Put(new ConcurrentDictionaryStateType<TKey, TValue>(this));

    public void ImmutableArray<T>() => this.Put(new ImmutableArrayStateType<T>(this));

    public void ImmutableDictionary<TKey, TValue>()
        where TKey : notnull => this.Put(new ImmutableDictionaryStateType<TKey, TValue>(this));

    public void ImmutableHashSet<T>() => this.Put(new ImmutableHashSetStateType<T>(this));

    public void FrozenDictionary<TKey, TValue>()
        where TKey : notnull
    {
        if (this.begun.Add(typeof(FrozenDictionary<TKey, TValue>)))
        {
            // A frozen dictionary's runtime type derives from FrozenDictionary, so exact lookup
            // cannot find it and a probe matches it instead.
            this.Probe(new TypedProbe<FrozenDictionary<TKey, TValue>>(
                new FrozenDictionaryStateType<TKey, TValue>(this), true));
        }
    }

    public void FrozenSet<T>()
    {
        if (this.begun.Add(typeof(FrozenSet<T>)))
        {
            // As with frozen dictionaries, the runtime type derives from FrozenSet, so a probe
            // matches it.
            this.Probe(new TypedProbe<FrozenSet<T>>(new FrozenSetStateType<T>(this), true));
        }
    }

    public void ReadOnlyCollection<T>() => this.Put(new ReadOnlyCollectionStateType<T>(this));

    public void Lazy<T>() => this.Put(new LazyStateType<T>(this));

    public void Unheld<T>()
        where T : class => this.Put(new UnheldStateType(typeof(T), this));

    public void Comparer<T>()
    {
        // Both comparer interfaces for T become unheld kinds matched by probe, each only once.
        if (this.begun.Add(typeof(IComparer<T>)))
        {
            this.Probe(new TypedProbe<IComparer<T>>(new UnheldStateType(typeof(IComparer<T>), this), false));
        }

        if (this.begun.Add(typeof(IEqualityComparer<T>)))
        {
            this.Probe(new TypedProbe<IEqualityComparer<T>>(new UnheldStateType(typeof(IEqualityComparer<T>), this), false));
        }
    }

    public void KeyValuePair<TKey, TValue>() => this.Put(new KeyValuePairStateType<TKey, TValue>(this));

    public void Sequence<T>()
    {
        // The begun guard keeps Declare from adding the same key twice, which Dictionary.Add would
        // reject with an exception.
        if (this.begun.Add(typeof(SequenceKinds<T>)))
        {
            this.Declare(this.sequences, typeof(T), new SequenceKinds<T>(this));
        }
    }

    public void Map<TKey, TValue>()
        where TKey : notnull
    {
        if (this.begun.Add(typeof(MapKinds<TKey, TValue>)))
        {
            this.Declare(this.maps, (typeof(TKey), typeof(TValue)), new MapKinds<TKey, TValue>(this));
        }
    }

    public void Set<T>()
    {
        if (this.begun.Add(typeof(SetKinds<T>)))
        {
            this.Declare(this.sets, typeof(T), new SetKinds<T>(this));
        }
    }

    internal void CompilerList<T>()
    {
        this.Array<T>();
        // The array kind is registered on every call. The probe is added once, guarded by the
        // marker type below.
        if (this.begun.Add(typeof(CompilerReadOnlyList<T>)))
        {
            this.Probe(new CompilerReadOnlyListProbe<T>(new CompilerReadOnlyListStateType<T>(this)));
        }
    }

    /// <summary>
    /// Records one declared-collection catalog's open cases, registering them all when
    /// everything has been registered and so no later one could.
    /// </summary>
    private void Declare<TKey>(
        Dictionary<TKey, IDeclaredCollectionKinds> index, TKey key, IDeclaredCollectionKinds kinds)
        where TKey : notnull
    {
        index.Add(key, kinds);
        this.declaredKinds.Add(kinds);
        if (this.everythingRegistered)
        {
            kinds.RegisterAll();
        }
    }

    /// <summary>
    /// Registers the declared-collection case a runtime type belongs to: an array with
    /// its element's sequence catalog, a generic type with the catalog of its arguments.
    /// </summary>
    private void DeclaredKinds(Type runtime)
    {
        // Only single-dimension, zero-based arrays match, looked up by exact element type. So
        // Foo[] finds Foo's sequence catalog but not one for a base of Foo.
        if (runtime.IsSZArray)
        {
            if (this.sequences.TryGetValue(runtime.GetElementType()!, out IDeclaredCollectionKinds? kinds))
            {
                kinds.Register(typeof(Array));
            }

            return;
        }

        // A non-generic runtime type has no arguments of its own, but it may still derive from a
        // frozen base, which the walk below finds.
        Type[] arguments = runtime.IsGenericType ? runtime.GetGenericArguments() : Type.EmptyTypes;
        Type definition = runtime.IsGenericType ? runtime.GetGenericTypeDefinition() : runtime;
        // a frozen collection's runtime type derives from its frozen base, which
        // decides the case it registers under
        for (Type? @base = runtime.BaseType; @base is not null; @base = @base.BaseType)
        {
            if (@base.IsGenericType)
            {
                Type baseDefinition = @base.GetGenericTypeDefinition();
                if (baseDefinition == typeof(FrozenDictionary<,>) || baseDefinition == typeof(FrozenSet<>))
                {
                    definition = baseDefinition;
                    arguments = @base.GetGenericArguments();
                    break;
                }
            }
        }

        // For example, Dictionary<string, int> registers Dictionary<,> with the (string, int) map
        // catalog.
        if (arguments.Length is 2)
        {
            if (this.maps.TryGetValue((arguments[0], arguments[1]), out IDeclaredCollectionKinds? kinds))
            {
                kinds.Register(definition);
            }

            return;
        }

        if (arguments.Length is not 1)
        {
            return;
        }

        // A single-argument type tries its set catalog before its sequence catalog. Register
        // reports whether it took the definition.
        if (this.sets.TryGetValue(arguments[0], out IDeclaredCollectionKinds? set) && set.Register(definition))
        {
            return;
        }

        if (this.sequences.TryGetValue(arguments[0], out IDeclaredCollectionKinds? sequence)
            && sequence.Register(definition))
        {
            return;
        }

        if (runtime.Name.StartsWith("<>z__", StringComparison.Ordinal))
        {
            // a compiler-synthesized list names no definition a catalog knows, so
            // every sequence catalog its element fits registers the compiler list kind
            foreach (KeyValuePair<Type, IDeclaredCollectionKinds> candidate in this.sequences)
            {
                (Type candidateType, IDeclaredCollectionKinds candidateKinds) = candidate;
                // Catalogs for the element type and for any type it is assignable to, such as
                // object, all register the compiler list kind.
                if (candidateType.IsAssignableFrom(arguments[0]))
                {
                    candidateKinds.Register(typeof(CompilerListKind));
                }
            }
        }
    }

    /// <summary>
    /// Registers a method a delegate of <typeparamref name="TDelegate" /> may call,
    /// under its persisted name.
    /// </summary>
    public void Method<TDelegate>(string name, Func<object, TDelegate> create)
        where TDelegate : Delegate
    {
        // The delegate kind is made by the first method registered for TDelegate and collects each
        // later one. The cast throws if TDelegate already holds some other kind.
        if (!this.byType.TryGetValue(typeof(TDelegate), out StateGraphType? existing))
        {
            this.Put(existing = new DelegateStateType<TDelegate>(this));
        }

        ((DelegateStateType<TDelegate>)existing).Add(name, create);
    }

    /// <summary>
    /// Registers a catalog's own state members, in the order they were recorded.
    /// </summary>
    public void Catalog(
        Type catalog, StateGraphName type, IReadOnlyList<StateGraphCatalogMember> members)
        => this.Catalogs.Add((Ensure.NotNull(catalog), type, members));

    /// <summary>The key that marks a compiler list's probe as registered.</summary>
    private sealed class CompilerReadOnlyList<T>
    {
    }
}

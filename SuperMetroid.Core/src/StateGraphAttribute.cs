namespace SuperMetroid.Core;

/// <summary>
/// Marks a type or member as part of the state graph. On a type, the state-graph generator gives
/// the type its registration and, for a node, its writer, visitor and restoring constructor; on a
/// field, property or parameter it marks a value the graph holds, optionally at a given position.
/// The other properties record how the type was described and are not read by the generator.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateGraphAttribute : Attribute
{
    public StateGraphAttribute()
    {
    }

    public StateGraphAttribute(string name) => Name = name;

    public StateGraphAttribute(int Order) => this.Order = Order;

    public StateGraphAttribute(bool restorePublic = true, bool restorePublicConstructor = true)
    {
        RestorePublic = restorePublic;
        RestorePublicConstructor = restorePublicConstructor;
    }

    public StateGraphAttribute(params Type[] types) => Types = types;

    public StateGraphAttribute(string declaringType, string name)
    {
        DeclaringType = declaringType;
        Name = name;
    }

    public StateGraphAttribute(Type type, string name)
    {
        Types = [type];
        Name = name;
    }

    public StateGraphAttribute(Type type, string member, string name)
    {
        Types = [type];
        Member = member;
        Name = name;
    }

    public StateGraphAttribute(string[] cases, string[] arguments, string description)
    {
        Cases = cases;
        Arguments = arguments;
        Description = description;
    }

    /// <summary>A shape given as one of the state-graph enums, such as StateGraphMembers.</summary>
    public StateGraphAttribute(object kind) => Kind = kind;

    public StateGraphAttribute(object kind, object change)
    {
        Kind = kind;
        Change = change;
    }

    /// <summary>The state-graph name, or the member a type-level use names.</summary>
    public string? Name { get; init; }

    /// <summary>The member's position among the written fields; -1 leaves declaration order.</summary>
    public int Order { get; init; } = -1;

    public int RestorationOrder { get; init; } = -1;

    public object? RestoreOrder { get; init; }

    public object? Kind { get; init; }

    public object? Change { get; init; }

    public Type[]? Types { get; init; }

    public string? Member { get; init; }

    public string? DeclaringType { get; init; }

    public string? ArgumentName { get; init; }

    public string[]? Cases { get; init; }

    public string[]? Arguments { get; init; }

    public string? Description { get; init; }

    public bool RestorePublic { get; init; } = true;

    public bool RestorePublicConstructor { get; init; } = true;

    public int Version { get; init; }

    public Type[]? ReferencingAssemblies { get; init; }

    public bool ReadOnly { get; init; } = true;

    public bool Required { get; init; } = true;

    public bool External { get; init; } = true;

    public bool GenerateValueRecord { get; init; } = true;

    public StateArrayMode Mode { get; init; }

    public bool NodesOnly { get; init; }

    public string[]? Children { get; init; }

    public string? AccessibleCode { get; init; }

    public string? Loaded { get; init; }

    public string[]? Catalog { get; init; }

    public bool ConstantFields { get; init; }

    public string? Identity { get; init; }

    public string? Registry { get; init; }

    public StateGraphWriteOrder WriteOrder { get; init; }

    public Type? From { get; init; }

    public bool Instance { get; init; }

    public bool NoPreservedConstructor { get; init; }

    public StateGraphAccessibility RestoreMethodAccessibility { get; init; }

    public StateSchemaMatch Match { get; init; }

    public StateSchemaMembers Members { get; init; }

    public string[]? RestoreArguments { get; init; }

    public bool TypeArgumentsMatchBaseType { get; init; }

    public string? Notes { get; init; }

    public string[]? RestoreOwnOrder { get; init; }

    public string? OwnRestoreOrder { get; init; }

    public bool Stable { get; init; }

    public Order ThawOrder { get; init; }

    public Type[]? Enums { get; init; }

    public Type[]? Arrays { get; init; }

    public string[]? Catalogs { get; init; }

    public bool Reference { get; init; } = true;

    public string? FormatterFactory { get; init; }

    public string? FormatterBody { get; init; }

    public string? ReaderBody { get; init; }

    public bool ConcreteNodeClosureRuntime { get; init; }

    public StateGraphContainer Container { get; init; }

    public bool GenerateRegistration { get; init; }

    public StateGraphOwnership Ownership { get; init; }
}

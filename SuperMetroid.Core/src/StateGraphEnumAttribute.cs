namespace SuperMetroid.Core;

/// <summary>
/// Marks an enum registered with the state graph, or names the enum a type's state holds.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateGraphEnumAttribute : Attribute
{
    public StateGraphEnumAttribute()
    {
    }

    public StateGraphEnumAttribute(Type type) => Type = type;

    public Type? Type { get; }

    public string? AssetNamespace { get; init; }
}

namespace SuperMetroid.Core;

/// <summary>
/// Marks the restoring constructor, or the type restored through it. On a partial restoring
/// constructor it lists the fields the generated body reads, in order.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateGraphConstructorAttribute : Attribute
{
    public StateGraphConstructorAttribute()
    {
    }

    public StateGraphConstructorAttribute(string[] fields) => Fields = fields;

    public StateGraphConstructorAttribute(Type type) => Type = type;

    public StateGraphConstructorAttribute(StateConstructorAccess access) => Access = access;

    public string[]? Fields { get; }

    public Type? Type { get; }

    public StateConstructorAccess Access { get; }
}

namespace SuperMetroid.Core;

/// <summary>
/// Marks a value that the restoring constructor passes on as a constructor argument, written
/// under its parenthesised name before the own fields.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateGraphArgumentAttribute : Attribute
{
    public StateGraphArgumentAttribute()
    {
    }

    public StateGraphArgumentAttribute(string name) => Name = name;

    public StateGraphArgumentAttribute(int position) => Position = position;

    public string? Name { get; }

    public int Position { get; } = -1;

    public bool Instance { get; init; }

    public string? Argument { get; init; }

    public string? ChildName { get; init; }
}

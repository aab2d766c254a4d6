namespace SuperMetroid.Core;

/// <summary>
/// Gives the position at which a value is restored, or the arguments restored first.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateGraphRestoreOrderAttribute : Attribute
{
    public StateGraphRestoreOrderAttribute()
    {
    }

    public StateGraphRestoreOrderAttribute(int position) => Position = position;

    public StateGraphRestoreOrderAttribute(string name) => Name = name;

    public int Position { get; } = -1;

    public string? Name { get; }

    public string[]? Arguments { get; init; }

    public StateReadOrder Order { get; init; }
}

namespace SuperMetroid.Core;

/// <summary>
/// Sets the order in which the state graph registers a closed family's nested cases: by default
/// sorted by their metadata names, or kept in declaration order.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
public sealed class EventLogAttribute : Attribute
{
    public EventLogOrder Order { get; init; }
}

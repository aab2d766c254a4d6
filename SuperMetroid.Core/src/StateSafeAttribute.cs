namespace SuperMetroid.Core;

/// <summary>
/// Records why a member is safe to hold in the state graph: the kind of value it is and, for a
/// link, what it points at.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateSafeAttribute : Attribute
{
    public StateSafeAttribute(string reason) => Reason = reason;

    public StateSafeAttribute(string reason, StateKind kind)
    {
        Reason = reason;
        Kind = kind;
    }

    public string Reason { get; }

    public StateKind Kind { get; }

    public Type? ReferenceTarget { get; init; }

    public string? ReferenceField { get; init; }
}

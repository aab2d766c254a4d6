namespace SuperMetroid.Core;

/// <summary>
/// Leaves a field or property out of the state graph: the generated writer, visitor and
/// restoring constructor skip it.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateGraphIgnoreAttribute : Attribute
{
    public StateGraphIgnoreAttribute()
    {
    }

    public StateGraphIgnoreAttribute(StateGraphExemption exemption) => Exemption = exemption;

    public StateGraphExemption Exemption { get; }
}

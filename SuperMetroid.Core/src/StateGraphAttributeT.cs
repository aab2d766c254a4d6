namespace SuperMetroid.Core;

/// <summary>
/// Marks a type as part of the state graph and names a type its state holds.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateGraphAttribute<T> : Attribute
{
}

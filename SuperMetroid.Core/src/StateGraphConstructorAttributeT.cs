namespace SuperMetroid.Core;

/// <summary>
/// Marks the type that a restoring constructor builds.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateGraphConstructorAttribute<T> : Attribute
{
}

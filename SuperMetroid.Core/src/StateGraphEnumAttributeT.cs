namespace SuperMetroid.Core;

/// <summary>
/// Names the enum a type's state holds.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateGraphEnumAttribute<TEnum> : Attribute
{
}

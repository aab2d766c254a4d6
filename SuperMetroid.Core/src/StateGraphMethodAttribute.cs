namespace SuperMetroid.Core;

/// <summary>
/// Marks a method the state graph registers as a delegate target, so a delegate to it can be
/// written and restored.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateGraphMethodAttribute : Attribute
{
}

namespace SuperMetroid.Core;

/// <summary>
/// The accessibility of a generated restore member.
/// </summary>
public enum StateGraphAccessibility
{
    Internal,
}

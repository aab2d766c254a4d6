namespace SuperMetroid.Core;

/// <summary>
/// The accessibility of a restoring constructor.
/// </summary>
public enum StateConstructorAccess
{
    Public,
}

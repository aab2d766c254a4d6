namespace SuperMetroid.Core;

/// <summary>
/// Which members of a type the state graph takes.
/// </summary>
public enum StateGraphMembers
{
    ConstructorParameterProperties,
    Methods,
    FieldsAndProperties,
}

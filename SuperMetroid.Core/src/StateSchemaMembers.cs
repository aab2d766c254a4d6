namespace SuperMetroid.Core;

/// <summary>
/// Which members a state schema lists.
/// </summary>
public enum StateSchemaMembers
{
    Required,
}

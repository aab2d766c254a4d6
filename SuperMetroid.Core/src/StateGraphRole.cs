namespace SuperMetroid.Core;

/// <summary>
/// The role a type plays in the state graph.
/// </summary>
public enum StateGraphRole
{
    Artifact,
}

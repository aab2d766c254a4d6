namespace SuperMetroid.Core;

/// <summary>
/// The form a member takes in the state graph.
/// </summary>
public enum StateGraphForm
{
    Sequence,
}

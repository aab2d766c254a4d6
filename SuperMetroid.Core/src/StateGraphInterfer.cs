namespace SuperMetroid.Core;

/// <summary>
/// How a value is interfaced to the state graph.
/// </summary>
public enum StateGraphInterfer
{
    Node,
}

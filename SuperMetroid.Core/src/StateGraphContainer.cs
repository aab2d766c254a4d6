namespace SuperMetroid.Core;

/// <summary>
/// Where a state-graph type's values are held.
/// </summary>
public enum StateGraphContainer
{
    Runtime,
}

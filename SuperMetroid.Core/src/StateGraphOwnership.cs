namespace SuperMetroid.Core;

/// <summary>
/// How many instances of a state-graph type a graph holds.
/// </summary>
public enum StateGraphOwnership
{
    Singleton,
}

namespace SuperMetroid.Core;

/// <summary>
/// Why a member is left out of the state graph.
/// </summary>
public enum StateGraphExemption
{
    SharedConcurrentCache,
}

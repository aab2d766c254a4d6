namespace SuperMetroid.Core;

/// <summary>
/// How a wrapping type's values are evaluated in the state graph.
/// </summary>
public enum StateGraphWrapperEvaluation
{
    NotContainerElement,
}

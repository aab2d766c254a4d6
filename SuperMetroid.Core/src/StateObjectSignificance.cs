namespace SuperMetroid.Core;

/// <summary>
/// What a state-graph object stands for.
/// </summary>
public enum StateObjectSignificance
{
    Artifact,
}

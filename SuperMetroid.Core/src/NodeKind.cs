namespace SuperMetroid.Core;

/// <summary>
/// The kind of state-graph node a type is.
/// </summary>
public enum NodeKind
{
    Catalog,
    Record,
}

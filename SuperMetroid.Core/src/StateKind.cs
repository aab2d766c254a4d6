namespace SuperMetroid.Core;

/// <summary>
/// The kind of value a state member holds.
/// </summary>
public enum StateKind
{
    LinkedList,
}

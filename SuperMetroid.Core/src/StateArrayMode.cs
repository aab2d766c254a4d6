namespace SuperMetroid.Core;

/// <summary>
/// How an array in the state graph is held.
/// </summary>
public enum StateArrayMode
{
    ChildElements,
}
